/*
 * Settings dialog with the category tree on the left, the settings grid on the right and OK and
 * Cancel below. Selecting a tree node loads that node's descriptors into the grid; OK saves every
 * root subtree and closes. Cancel closes through its DialogResult and calls no Save.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Managed
{
    public class SettingsForm : Form
    {
        /// <summary>
        /// InitializeComponent must run first because it creates categoryTreeView, which the
        /// AfterSelect subscription needs.
        /// </summary>
        public unsafe SettingsForm( CSolroFen_SettingCategoryDescriptor* category)
        {
            bool fCallDtor = false;
            try
            {
                InitializeComponent(category);

                categoryTreeView.AfterSelect += new TreeViewEventHandler(categoryTree_AfterSelect);

                fCallDtor = true;
            }
            finally
            {
                if (!fCallDtor)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool disposing )
        {
            if(disposing)
            {
                try
                {
                    if (null != components)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// The columns split the width left after a fixed 115-pixel third column 40/60; the second
        /// row is a fixed 40 pixels for the buttons, and the grid panel spans columns 1 and 2.
        /// </summary>
        private unsafe void InitializeComponent(CSolroFen_SettingCategoryDescriptor* category)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.propertyGridPanel = new System.Windows.Forms.Panel();
            this.categoryTreeView = new CategoryTreeView( category );
            this.settingsGrid = new Managed.SettingsGrid();
            this.bnCancel = new System.Windows.Forms.Button();
            this.bnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.propertyGridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.Controls.Add(this.categoryTreeView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.propertyGridPanel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.bnCancel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.bnOK, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(694, 422);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // categoryTreeView
            // 
            this.categoryTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryTreeView.Location = new System.Drawing.Point(3, 3);
            this.categoryTreeView.Name = "categoryTreeView";
            this.categoryTreeView.Size = new System.Drawing.Size(225, 376);
            this.categoryTreeView.TabIndex = 0;
            // 
            // propertyGridPanel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.propertyGridPanel, 2);
            this.propertyGridPanel.Controls.Add(this.settingsGrid);
            this.propertyGridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridPanel.Location = new System.Drawing.Point(234, 3);
            this.propertyGridPanel.Size = new System.Drawing.Size(457, 376);
            this.propertyGridPanel.TabIndex = 1;
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(581, 385);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(100, 25);
            this.bnCancel.TabIndex = 3;
            this.bnCancel.Text = "Abbruch";
            this.bnCancel.UseVisualStyleBackColor = true;
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK.Location = new System.Drawing.Point(475, 385);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(100, 25);
            this.bnOK.TabIndex = 4;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.OK_Click);
            // 
            // settingsGrid
            // 
            this.settingsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsGrid.Location = new System.Drawing.Point(234, 3);
            this.settingsGrid.Name = "settingsGrid";
            this.settingsGrid.Size = new System.Drawing.Size(457, 376);
            this.settingsGrid.TabIndex = 0;
            this.settingsGrid.SelectedObject = this;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.bnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new System.Drawing.Size(694, 422);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 400);
            this.Name = "SettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fabrikam-Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.propertyGridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            
        }

        private void categoryTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Throws NullReferenceException if the selected node is not a CategoryTreeNode.
            settingsGrid.Initialize(((sender as TreeView).SelectedNode as CategoryTreeNode).PropDescriptorCollection);
        }

        private void OK_Click(object sender, EventArgs e )
        {
            // Each root node saves its whole subtree, so one loop over the top level covers every
            // category.
            foreach( CategoryTreeNode tree in categoryTreeView.Nodes )
            {
                tree.Save();
            }

            this.Close();
        }

        private TableLayoutPanel tableLayoutPanel1;
        private Button bnCancel;
        private Button bnOK;
        private Panel propertyGridPanel;
        private CategoryTreeView categoryTreeView;
        private SettingsGrid settingsGrid;

        private System.ComponentModel.Container components = null;
    }
}
