/*
 * Hosts one rich text editor that fills a borderless form at 1% opacity, kept off the taskbar and
 * placed by its Location rather than by Windows, so the editor can work with almost nothing on
 * screen. Callers reach the editor only through the getter.
 */
using System.Windows;
using System.Windows.Forms;

namespace TXManaged
{
    internal class SolroFen_TXManagedRtfDummyControl : Form
    {
        private TXTextControl.TextControl textControl1;

        public SolroFen_TXManagedRtfDummyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textControl1 = new TXTextControl.TextControl();
            this.SuspendLayout();
            // 
            // textControl1
            // 
            this.textControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textControl1.Font = new System.Drawing.Font("Arial", 10F);
            this.textControl1.Location = new System.Drawing.Point(0, 0);
            this.textControl1.Name = "textControl1";
            this.textControl1.Size = new System.Drawing.Size(242, 347);
            this.textControl1.TabIndex = 0;
            // 
            // SolroFen_TXManagedRtfDummyControl
            // 
            this.ClientSize = new System.Drawing.Size(242, 347);
            this.Controls.Add(this.textControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SolroFen_TXManagedRtfDummyControl";
            this.Opacity = 0.01;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Returns the editor created in InitializeComponent; it stays in the form's Controls
        /// collection, so it is disposed with the form.
        /// </summary>
        public TXTextControl.TextControl GetTXTextControl()
        {
            return this.textControl1;
        }

    }
}
