/*
 * What starts FormMain and what a host sets on it: the file to open from the command line, the
 * standard font, and the translation of the texts the form shows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TXManaged
{
    public partial class FormMain
    {
        /// <summary>
        /// Opens the file named by the first argument when the form loads; the content has no limit.
        /// </summary>
        public FormMain(string[] args) : this()
        {
            // started as a program there is no host that limits the content
            _iMaxContentLen = -1;
            if (args != null && args.Length > 0 && args[0].Trim().Length > 0)
            {
                _fileHandler.DocumentFileName = args[0];
                _bLoadFileOnCreate = true;
            }
        }

        /// <summary>
        /// Sets the font that new text is written in.
        /// </summary>
        public void SetStandardFont(Font standardFont)
        {
            _rtfEditorOptions.stdfont = standardFont;
        }

        /// <summary>
        /// Passes the texts of the form that are not made with GetTranslation through it.
        /// </summary>
        public void Translate()
        {
            TranslateContextMenuItemsFromCollection(_contextMenuApplicationFields.Items);
            _statusBar.PageText = GetTranslation(_statusBar.PageText);
            _statusBar.LineText = GetTranslation(_statusBar.LineText);
            _statusBar.ColumnText = GetTranslation(_statusBar.ColumnText);
            _statusBar.SectionText = GetTranslation(_statusBar.SectionText);
        }
    }
}
