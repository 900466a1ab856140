/*
 * Shows the editor's title, version, description, product and copyright as its assembly states them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TXManaged
{
    internal class AboutBox : Form
    {
        private AboutBox()
        {
            // The caption is the translated prefix followed by the assembly title.
            Text = FormMain.GetTranslation("«i7.4.0»Info über ") + AssemblyAttributes.AssemblyTitle;
            ClientSize = new Size(380, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // A fixed dialog with no minimize or maximize box that does not appear in the taskbar.
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            Label lblInfo = new Label
            {
                Name = "_lblInfo",
                Bounds = new Rectangle(12, 12, 356, 110),
                Text = AssemblyAttributes.AssemblyProduct + "\n"
                    + AssemblyAttributes.AssemblyTitle + "  " + AssemblyAttributes.AssemblyVersion
                    + (AssemblyAttributes.Is64BitAssembly ? "  (64 Bit)" : "  (32 Bit)") + "\n"
                    + AssemblyAttributes.AssemblyCopyright + "\n\n"
                    + AssemblyAttributes.AssemblyDescription
            };
            Button btnOK = new Button { Name = "_btnOK", Text = "OK", Bounds = new Rectangle(293, 135, 75, 23), DialogResult = DialogResult.OK };
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            // OK is both accept and cancel button, so Enter and Esc each close the box with
            // DialogResult.OK.
            AcceptButton = btnOK;
            CancelButton = btnOK;
        }

        /// <summary>
        /// The constructor is private, so this is the only way to show the box. It runs modal to
        /// owner and disposes the form once it closes.
        /// </summary>
        public static void Show(IWin32Window owner)
        {
            using (AboutBox box = new AboutBox())
            {
                box.ShowDialog(owner);
            }
        }
    }
}
