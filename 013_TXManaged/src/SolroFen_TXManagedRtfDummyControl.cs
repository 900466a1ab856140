/*
 * Builds a borderless, taskbar-hidden form at 0.01 opacity that a docked text control fills, and
 * exposes that control through a getter.
 */
namespace TXManaged {
    using System.Drawing;
    using System.Resources;

    using System.Windows.Forms;

	
	using TXTextControl;
    using TXTextControl.DocumentServer;

   
    class SolroFen_TXManagedRtfDummyControl : Form
    {
        private TextControl textControl1;

        public SolroFen_TXManagedRtfDummyControl() {

             InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            textControl1 = new TXTextControl.TextControl();
            SuspendLayout();
            // 
            // textControl1
            // 
            textControl1.Dock = DockStyle.Fill;
            textControl1.Font = new Font("Arial", 10F);
            textControl1.Location = new Point(0, 0);
            textControl1.Name = "textControl1";
            textControl1.Size = new Size(242, 347);
            textControl1.TabIndex = 0;
            // 
            // SolroFen_TXManagedRtfDummyControl
            // 
            ClientSize = new Size(242, 347);
            Controls.Add(textControl1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SolroFen_TXManagedRtfDummyControl";
            Opacity = 0.01;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ResumeLayout(false);
        }

        /// <summary>
        /// Returns the single instance created in InitializeComponent, which remains a child
        /// control owned by this form.
        /// </summary>
        public TextControl GetTXTextControl() {
            return textControl1;
        }
    }
}
