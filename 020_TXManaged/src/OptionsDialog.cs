/*
 * Edits the editor options: the standard font and colour (chosen by the host through the
 * standard-font event when one is attached, else by the font dialog), the watermark printed on every
 * page, the default page size, whether pictures are embedded, and the list of recently used files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TXTextControl;

namespace TXManaged
{
    /// <summary>
    /// The caller reads the result through GetEditorOptions after the dialog returns OK; the ref
    /// argument passed to the constructor is only read, never assigned.
    /// </summary>
    internal class OptionsDialog : Form
    {
        /// <summary>
        /// Only used as the fallback font when the options hold no standard font.
        /// </summary>
        private readonly TextControl _textControl;
        /// <summary>
        /// The font and colour are written as soon as they are chosen in BtnFont_Click; the
        /// watermark, page size and embed flag are written only in BtnOK_Click.
        /// </summary>
        private RTF_EDITOR_OPTIONS _options;
        /// <summary>
        /// When null, the built-in FontDialog is shown instead of raising this event.
        /// </summary>
        private readonly DelegateEvtSelectStandardFontDialog _evtSelectStandardFontDialog;

        private readonly Label _lblFont = new Label();
        private readonly Button _btnFont = new Button();
        private readonly TextBox _txtWatermark = new TextBox();
        private readonly TextBox _txtPageSize = new TextBox();
        private readonly CheckBox _chkAutoEmbedImages = new CheckBox();
        private readonly Button _btnClearRecentFiles = new Button();
        private readonly Button _btnOK = new Button();
        private readonly Button _btnCancel = new Button();

        public OptionsDialog(TextControl textControl, ref RTF_EDITOR_OPTIONS options, ref DelegateEvtSelectStandardFontDialog evtSelectStandardFontDialog)
        {
            _textControl = textControl;
            _options = options;
            _evtSelectStandardFontDialog = evtSelectStandardFontDialog;
            InitializeComponent();
            ShowFont();
            // Null strings in the options appear as empty text boxes.
            _txtWatermark.Text = _options.sWatermark ?? string.Empty;
            _txtPageSize.Text = _options.sPageSize ?? string.Empty;
            _chkAutoEmbedImages.Checked = _options.bAutoEmbedImages;
        }

        /// <summary>
        /// Set by the caller after construction; while it is null, the clear-recent-files button
        /// does nothing.
        /// </summary>
        public FileHandler FileHandler { get; set; }

        public RTF_EDITOR_OPTIONS GetEditorOptions()
        {
            return _options;
        }

        /// <summary>
        /// OK gets a click handler rather than a DialogResult so that a bad page size can keep the
        /// dialog open; Cancel closes it through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            Text = FormMain.GetTranslation("«i7.4.0»Optionen");
            ClientSize = new Size(420, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            Label lblFontCaption = new Label { Bounds = new Rectangle(12, 15, 120, 16), Text = FormMain.GetTranslation("«i7.4.0»Standardschrift:") };
            _lblFont.Bounds = new Rectangle(135, 15, 180, 16);
            _lblFont.Name = "_lblFont";
            _btnFont.Bounds = new Rectangle(320, 10, 88, 23);
            _btnFont.Name = "_btnFont";
            _btnFont.Text = FormMain.GetTranslation("«i7.4.0»Ändern...");
            _btnFont.Click += BtnFont_Click;

            Label lblWatermark = new Label { Bounds = new Rectangle(12, 48, 120, 16), Text = FormMain.GetTranslation("«i7.4.0»Wasserzeichen:") };
            _txtWatermark.Bounds = new Rectangle(135, 45, 273, 20);
            _txtWatermark.Name = "_txtWatermark";

            Label lblPageSize = new Label { Bounds = new Rectangle(12, 78, 120, 16), Text = FormMain.GetTranslation("«i7.4.0»Seitengröße (pt):") };
            _txtPageSize.Bounds = new Rectangle(135, 75, 273, 20);
            _txtPageSize.Name = "_txtPageSize";

            _chkAutoEmbedImages.Bounds = new Rectangle(135, 105, 273, 20);
            _chkAutoEmbedImages.Name = "_chkAutoEmbedImages";
            _chkAutoEmbedImages.Text = FormMain.GetTranslation("«i7.4.0»Bilder einbetten");

            _btnClearRecentFiles.Bounds = new Rectangle(135, 135, 180, 23);
            _btnClearRecentFiles.Name = "_btnClearRecentFiles";
            _btnClearRecentFiles.Text = FormMain.GetTranslation("«i7.4.0»Liste der zuletzt verwendeten Dateien leeren");
            _btnClearRecentFiles.Click += (s, e) => { if (FileHandler != null) FileHandler.ClearRecentFiles(); };

            _btnOK.Bounds = new Rectangle(252, 177, 75, 23);
            _btnOK.Name = "_btnOK";
            _btnOK.Text = "OK";
            _btnOK.Click += BtnOK_Click;
            _btnCancel.Bounds = new Rectangle(333, 177, 75, 23);
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Text = FormMain.GetTranslation("«i7.4.0»Abbrechen");
            _btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lblFontCaption, _lblFont, _btnFont, lblWatermark, _txtWatermark, lblPageSize, _txtPageSize,
                _chkAutoEmbedImages, _btnClearRecentFiles, _btnOK, _btnCancel });
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
        }

        private void ShowFont()
        {
            Font font = _options.stdfont ?? _textControl.Font;
            // An example result is "Arial, 10.5 pt"; the invariant culture keeps the decimal point
            // whatever the user's locale is.
            _lblFont.Text = font.Name + ", " + font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + " pt";
            // An unset (empty) colour is shown in the normal system text colour.
            _lblFont.ForeColor = _options.stdtextcolor.IsEmpty ? SystemColors.ControlText : _options.stdtextcolor;
        }

        /// <summary>
        /// The host chooses the standard font when it listens to the event: it gets the current font
        /// in a dictionary (FontName, FontSize, Bold, Italic, Underline, Strikeout, Color) and changes it.
        /// </summary>
        private void BtnFont_Click(object sender, EventArgs e)
        {
            Font font = _options.stdfont ?? _textControl.Font;
            // Black is handed on when no colour is set.
            Color color = _options.stdtextcolor.IsEmpty ? Color.Black : _options.stdtextcolor;

            if (_evtSelectStandardFontDialog != null)
            {
                // Every value is a string: the flags come from bool.ToString ("True"/"False"), the
                // size uses the invariant culture, and the colour comes from
                // ColorTranslator.ToHtml, so Color.Black becomes "Black".
                Dictionary<string, string> dictStandardFont = new Dictionary<string, string>
                {
                    { "FontName", font.Name },
                    { "FontSize", font.SizeInPoints.ToString(CultureInfo.InvariantCulture) },
                    { "Bold", font.Bold.ToString() },
                    { "Italic", font.Italic.ToString() },
                    { "Underline", font.Underline.ToString() },
                    { "Strikeout", font.Strikeout.ToString() },
                    { "Color", ColorTranslator.ToHtml(color) }
                };
                // The handler runs synchronously and changes the dictionary in place; its entries
                // are read back straight after the call.
                _evtSelectStandardFontDialog(dictStandardFont);

                // A missing key or a value that bool.Parse cannot read throws here, because
                // nothing catches it.
                FontStyle style = (bool.Parse(dictStandardFont["Bold"]) ? FontStyle.Bold : FontStyle.Regular)
                    | (bool.Parse(dictStandardFont["Italic"]) ? FontStyle.Italic : FontStyle.Regular)
                    | (bool.Parse(dictStandardFont["Underline"]) ? FontStyle.Underline : FontStyle.Regular)
                    | (bool.Parse(dictStandardFont["Strikeout"]) ? FontStyle.Strikeout : FontStyle.Regular);
                // FontStyle.Regular is zero, so the ORs keep only the flags that are set; for
                // example, Bold and Italic both "True" give Bold | Italic.
                _options.stdfont = new Font(dictStandardFont["FontName"], float.Parse(dictStandardFont["FontSize"], CultureInfo.InvariantCulture), style);
                // FromHtml accepts both "#RRGGBB" and colour names such as "Black".
                _options.stdtextcolor = ColorTranslator.FromHtml(dictStandardFont["Color"]);
            }
            else
            {
                using (FontDialog dialog = new FontDialog { Font = font, Color = color, ShowColor = true })
                {
                    // Cancelling leaves the options and the label unchanged.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    _options.stdfont = dialog.Font;
                    _options.stdtextcolor = dialog.Color;
                }
            }
            // Refreshes the label after either the event or the dialog has supplied the new font.
            ShowFont();
        }

        /// <summary>
        /// A page size is "width x height" in points; anything else is refused.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            string pageSize = _txtPageSize.Text.Trim();
            if (pageSize.Length > 0)
            {
                // Lower-casing lets "595 X 842" split as well; "595 x 842" gives "595 " and "
                // 842", which become 595 and 842 after trimming.
                string[] parts = pageSize.ToLowerInvariant().Split('x');
                int width, height;
                // Refuses text such as "595", "595 x", "a x b", "0 x 842" and "1 x 2 x 3".
                if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out width) || !int.TryParse(parts[1].Trim(), out height) || width <= 0 || height <= 0)
                {
                    MessageBox.Show(this, FormMain.GetTranslation("«i7.4.0»Die Seitengröße muss als Breite x Höhe angegeben werden, z.B. 595 x 842."),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning here keeps the dialog open and stores none of the fields.
                    return;
                }
                _options.pageSize = new PageSize(width, height);
            }
            else
            {
                // An empty box clears the page size.
                _options.pageSize = null;
            }

            // The trimmed text is kept so that the box can be refilled the next time the dialog
            // opens.
            _options.sPageSize = pageSize;
            _options.sWatermark = _txtWatermark.Text;
            _options.bAutoEmbedImages = _chkAutoEmbedImages.Checked;
            // Setting DialogResult on a modal form already closes it with OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
