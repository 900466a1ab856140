/*
 * Shows an object in a categorized PropertyGrid with Save and Cancel buttons. The buttons neither
 * close the form nor write anything; they raise EvtConfigurationFormClosed with true for Save and
 * false for Cancel, leaving closing and saving to the subscriber. The PropertyGrid writes edits
 * directly into the selected object, so Cancel only means the caller does not persist it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelleNo
{
    public class solroFen_ConfigurationForm : System.Windows.Forms.Form
    {

        private IContainer components;
        private PropertyGrid propertyGrid2;
        private System.Windows.Forms.Button bttnSave;
        private System.Windows.Forms.Button bttnCancel;

        /// <summary>
        /// Raised with true from Save and false from Cancel; without a subscriber, neither button
        /// has any effect.
        /// </summary>
        public event DelegateFormClosed EvtConfigurationFormClosed;

        public solroFen_ConfigurationForm()
        {
            InitializeComponent();
            using (System.Drawing.Bitmap logo = SelleNo.Properties.Resources.SolroFenLogoBmp)
            {
                this.Icon = solroFen_FormGrid.IconOf(logo);
            }
        }

        /// <summary>
        /// This overload is chosen for grid descriptions and also attaches the value-changed
        /// handler; the object overload only sets the selection.
        /// </summary>
        public void SetConfiguration(solroFen_GridDescription gd)
        {
            this.propertyGrid2.SelectedObject = gd;
            this.propertyGrid2.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid2_PropertyValueChanged);
            
        }
        public void SetConfiguration(object gd)
        {
            this.propertyGrid2.SelectedObject = gd;

        }


        private void propertyGrid2_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
        }

        private void bttnSave_Click(object sender, EventArgs e)
        {
            if (EvtConfigurationFormClosed != null)
            {
                EvtConfigurationFormClosed(true);
            }
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            if (EvtConfigurationFormClosed != null)
            {
                EvtConfigurationFormClosed(false);
            }
        }
        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Vom Designer erzeugt:
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid2 = new System.Windows.Forms.PropertyGrid();
            this.bttnSave = new System.Windows.Forms.Button();
            this.bttnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid2
            // 
            this.propertyGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                                                                             | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid2.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid2.Name = "propertyGrid2";
            this.propertyGrid2.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid2.Size = new System.Drawing.Size(1272, 714);
            this.propertyGrid2.TabIndex = 1;
            // 
            // bttnSave
            // 
            this.bttnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSave.Location = new System.Drawing.Point(1032, 725);
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.Size = new System.Drawing.Size(122, 23);
            this.bttnSave.TabIndex = 2;
            this.bttnSave.Text = "Speichern";
            this.bttnSave.UseVisualStyleBackColor = true;
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnCancel.Location = new System.Drawing.Point(1160, 725);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.Size = new System.Drawing.Size(110, 23);
            this.bttnCancel.TabIndex = 3;
            this.bttnCancel.Text = "Abbrechen";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // ConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 768);
            this.Controls.Add(this.bttnCancel);
            this.Controls.Add(this.bttnSave);
            this.Controls.Add(this.propertyGrid2);
            this.Name = "ConfigurationForm";
            this.Text = "SolroFen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationForm_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
