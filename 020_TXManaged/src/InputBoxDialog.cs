/*
 * Asks the user for one line of text (a bookmark name, an object name or id).
 */
using System.Drawing;
using System.Windows.Forms;

namespace TXManaged
{
    /// <summary>
    /// Fixed-size modal box with one prompt, one text field and OK/Cancel buttons; the constructor
    /// is private, so it is created only inside ShowInputBox.
    /// </summary>
    internal class InputBoxDialog : Form
    {
        private readonly Label _lblPrompt = new Label();
        private readonly TextBox _txtValue = new TextBox();
        private readonly Button _btnOK = new Button();
        private readonly Button _btnCancel = new Button();

        /// <summary>
        /// The translated prompt is used both as the window title and as the label text, and value
        /// pre-fills the text box.
        /// </summary>
        private InputBoxDialog(string prompt, string value)
        {
            Text = FormMain.GetTranslation(prompt);
            ClientSize = new Size(360, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            _lblPrompt.SetBounds(12, 12, 336, 16);
            _lblPrompt.Text = FormMain.GetTranslation(prompt);
            _txtValue.SetBounds(12, 32, 336, 20);
            _txtValue.Name = "_txtValue";
            _txtValue.Text = value;
            _btnOK.SetBounds(192, 64, 75, 23);
            _btnOK.Text = "OK";
            _btnOK.Name = "_btnOK";
            // A button with a DialogResult closes the modal box with that result, so neither
            // button needs a click handler.
            _btnOK.DialogResult = DialogResult.OK;
            _btnCancel.SetBounds(273, 64, 75, 23);
            _btnCancel.Text = FormMain.GetTranslation("«i7.4.0»Abbrechen");
            _btnCancel.Name = "_btnCancel";
            _btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { _lblPrompt, _txtValue, _btnOK, _btnCancel });
            // Enter acts as OK and Escape as Cancel.
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
        }

        /// <summary>
        /// Same as the four-argument overload with bAllowEmpty false, so a blank entry is refused.
        /// </summary>
        public static bool ShowInputBox(string prompt, ref string value, IWin32Window owner)
        {
            return ShowInputBox(prompt, ref value, owner, false);
        }

        /// <summary>
        /// Shows the box; returns true and the entered text on OK. An empty text counts only when
        /// bAllowEmpty is set, otherwise the user is told and nothing is returned.
        /// </summary>
        public static bool ShowInputBox(string prompt, ref string value, IWin32Window owner, bool bAllowEmpty)
        {
            // The using block disposes the form after ShowDialog returns, so the text box can
            // still be read before disposal.
            using (InputBoxDialog dialog = new InputBoxDialog(prompt, value))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                // Surrounding blanks are dropped, so "  " counts as empty and " Intro " is
                // returned as "Intro".
                string entered = dialog._txtValue.Text.Trim();
                if (entered.Length == 0 && !bAllowEmpty)
                {
                    // The box is already closed at this point, so the user is not given a second
                    // try; value keeps what the caller passed in.
                    MessageBox.Show(owner, FormMain.GetTranslation("«i7.4.0»Bitte geben Sie einen Wert ein."), dialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // value is written only on this path; Cancel and a refused empty entry leave it
                // unchanged.
                value = entered;
                return true;
            }
        }
    }
}
