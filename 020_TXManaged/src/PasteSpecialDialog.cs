/*
 * Lets the user pick one of the formats currently on the clipboard before pasting. On load, the
 * list is filled from the TextControl, which the caller must assign beforehand, and the first
 * format is preselected. Every selection change copies the chosen item into SelectedItem and shows
 * a matching description. OK closes the dialog with DialogResult.OK, after which the caller reads
 * SelectedItem to decide how to paste.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

namespace TXManaged
{
    public partial class PasteSpecialDialog : Form
    {
        public TXTextControl.TextControl TextControl { get; set; }
        /// <summary>
        /// Written only from the list box entries, so after loading it holds the list entry most
        /// recently selected.
        /// </summary>
        public object SelectedItem { get; private set; }

        public PasteSpecialDialog()
        {
            this.InitializeComponent();
            this.TextControl = null;
        }

        private void FrmPasteSpecial_Load(object sender, EventArgs e)
        {
            this.FillListBox();
        }

        /// <summary>
        /// Expects at least one format, since Items[0] is read without a check. Setting the list's
        /// SelectedItem raises SelectedIndexChanged, which fills in the description label.
        /// </summary>
        private void FillListBox() {
            foreach (ClipboardFormat clipboardFormat in TextControl.GetClipboardFormats()) {

                this._lbPasteAs.Items.Add(clipboardFormat);
            }

            this._lbPasteAs.SelectedItem = this.SelectedItem = this._lbPasteAs.Items[0];
        }

        private string GetClipboardFormatDescription() {
            string s = "";

            // Matches on the item's text form; for example, a PlainText entry yields "Specifies
            // unformatted text.", and any name not listed shows "-".
            switch (this.SelectedItem.ToString()) {
                case "HTMLFormat":
                    s = "Specifies HTML format (Hypertext Markup Language).";
                    break;

                case "Image":
                    s = "Specifies an image.";
                    break;

                case "PlainText":
                    s = "Specifies unformatted text.";
                    break;

                case "RichTextFormat":
                    s = "Specifies RTF format (Rich Text Format).";
                    break;

                case "TXTextControlFormat":
                    s = "Specifies formatted text in the internal TX Text Control format.";
                    break;

                case "TXTextControlImage":
                    s = "Specifies an image including information about how the image is \r\npositioned in the document (inline or geometrically positioned).";
                    break;

                case "TXTextControlTextframe":
                    s = "Specifies a TX Text Control textframe including its contents. The \r\nclipbord also contains information about how the textframe is \r\npositioned in the document (inline or geometrically positioned).";
                    break;

                default:
                    s = "-";
                    break;
            }

            return s;
        }

        private void LbPasteAs_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectedItem = this._lbPasteAs.SelectedItem;
            this._lblDescription.Text = GetClipboardFormatDescription();
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
