/*
 * Opens, saves and inserts the editor's documents and keeps the list of recently used files (a text
 * file in the user's application data, one path a line). The format follows the file extension:
 * .rtf, .doc, .docx, .htm/.html, .txt, .pdf (save only) and .tx (the editor's own format).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RibbonLib;
using RibbonLib.Controls;
using TXTextControl;

namespace TXManaged
{
    /// <summary>
    /// Works on one FormMain and its TextControl. Every applied change of the dirty flag tells the
    /// form to update its save status.
    /// </summary>
    internal class FileHandler
    {
        /// <summary>
        /// Limits both how many lines InitRecentFiles reads and how long AddRecentFile lets the
        /// list grow.
        /// </summary>
        private const int MaxRecentFiles = 10;
        private const string OpenFilter = "Alle Dokumente|*.rtf;*.doc;*.docx;*.htm;*.html;*.txt;*.tx|Rich Text Format (*.rtf)|*.rtf|Word (*.docx)|*.docx|Word 97-2003 (*.doc)|*.doc|HTML (*.htm;*.html)|*.htm;*.html|Text (*.txt)|*.txt|TX (*.tx)|*.tx|Alle Dateien (*.*)|*.*";

        /// <summary>
        /// SaveTypes and SaveFilters are parallel arrays: index 3 is AdobePDF in one and the *.pdf
        /// filter in the other. FileSaveAs maps between them by index, so both must be reordered
        /// together.
        /// </summary>
        private static readonly StreamType[] SaveTypes = { StreamType.RichTextFormat, StreamType.WordprocessingML, StreamType.MSWord, StreamType.AdobePDF, StreamType.HTMLFormat, StreamType.PlainText, StreamType.InternalUnicodeFormat };
        private static readonly string[] SaveFilters = { "Rich Text Format (*.rtf)|*.rtf", "Word (*.docx)|*.docx", "Word 97-2003 (*.doc)|*.doc", "Adobe PDF (*.pdf)|*.pdf", "HTML (*.html)|*.html", "Text (*.txt)|*.txt", "TX (*.tx)|*.tx" };

        private readonly FormMain _form;
        private readonly TextControl _textControl;
        private bool _documentDirty;
        private string _documentFileName = string.Empty;

        internal bool _bCtrlIsReadOnly;

        /// <summary>Where the list of recently used files is kept.</summary>
        internal static string RecentFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TXManaged", "recent.txt");

        public FileHandler(FormMain form, TextControl textControl)
        {
            _form = form;
            _textControl = textControl;
            RecentFiles = new List<RecentItemsPropertySet>();
        }

        public Ribbon RibbonMain { get; set; }

        /// <summary>The ribbon's list of recent items; changes show the next time the list opens.</summary>
        public List<RecentItemsPropertySet> RecentFiles { get; set; }

        /// <summary>While set, changes of the text do not make the document dirty (loading a template).</summary>
        public bool SuspendChangeEvents { get; set; }

        public bool DocumentDirty
        {
            get { return _documentDirty; }
            set
            {
                // While suspended, only setting the flag to true is ignored; clearing it still
                // takes effect and updates the form.
                if (SuspendChangeEvents && value)
                {
                    return;
                }
                _documentDirty = value;
                _form.UpdateSaveStatus();
            }
        }

        public string DocumentFileName
        {
            get { return _documentFileName; }
            // Null is stored as empty, because the class tests the name by Length to mean "no file
            // yet".
            set { _documentFileName = value ?? string.Empty; }
        }

        public string DocumentTitle
        {
            // With no file name the translated default title is used; otherwise the file name
            // without its folder.
            get { return _documentFileName.Length == 0 ? FormMain.GetTranslation("«i7.4.0»Dokument1") : Path.GetFileName(_documentFileName); }
        }

        public string PrintDocumentName
        {
            get { return DocumentTitle + " - " + _form.ProductName; }
        }

        internal static StreamType StreamTypeOf(string fileName)
        {
            // The extension is lower-cased, so ".DOCX" matches. ".rtf", any unknown extension and
            // no extension all fall to RichTextFormat.
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".docx": return StreamType.WordprocessingML;
                case ".doc": return StreamType.MSWord;
                case ".htm":
                case ".html": return StreamType.HTMLFormat;
                case ".txt": return StreamType.PlainText;
                case ".pdf": return StreamType.AdobePDF;
                case ".tx": return StreamType.InternalUnicodeFormat;
                default: return StreamType.RichTextFormat;
            }
        }

        /// <summary>
        /// Opens DocumentFileName, or asks for a file when it is empty. A file that does not exist or
        /// cannot be read is reported and leaves the open document as it is.
        /// </summary>
        public bool FileOpen()
        {
            if (_documentFileName.Length == 0)
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Filter = OpenFilter, Title = FormMain.GetTranslation("«i7.4.0»Dokument öffnen") })
                {
                    if (dialog.ShowDialog(_form) != DialogResult.OK)
                    {
                        return false;
                    }
                    _documentFileName = dialog.FileName;
                }
            }

            string fileName = _documentFileName;
            if (!File.Exists(fileName))
            {
                MessageBox.Show(_form, FormMain.GetTranslation("«i7.4.0»Datei") + " \"" + fileName + "\"" + FormMain.GetTranslation("«i7.4.0» existiert nicht."),
                    _form.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The missing file is dropped from the recent list, and the name is cleared so the
                // next FileOpen asks again.
                RemoveRecentFile(fileName);
                _documentFileName = string.Empty;
                return false;
            }

            try
            {
                // Load's text changes must not mark the document dirty. The finally block lifts
                // the suspension on failure as well.
                SuspendChangeEvents = true;
                _textControl.Load(fileName, StreamTypeOf(fileName));
            }
            catch (Exception ex)
            {
                MessageBox.Show(_form, ex.Message, FormMain.GetTranslation("«i7.4.0»Fehler beim Öffnen des Dokuments"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the name makes the next FileOpen show the dialog instead of retrying
                // the same file.
                _documentFileName = string.Empty;
                return false;
            }
            finally
            {
                SuspendChangeEvents = false;
            }

            // Only a successful load resets the dirty flag, moves the file to the top of the
            // recent list and sets the caption.
            DocumentDirty = false;
            AddRecentFile(fileName);
            _form.Text = PrintDocumentName;
            return true;
        }

        /// <summary>Saves to DocumentFileName in its format; a new document asks for a name.</summary>
        public void FileSave()
        {
            // A document without a name, or one named as PDF, goes to Save As with RTF
            // preselected.
            if (_documentFileName.Length == 0 || StreamTypeOf(_documentFileName) == StreamType.AdobePDF)
            {
                FileSaveAs(StreamType.RichTextFormat);
                return;
            }
            _textControl.Save(_documentFileName, StreamTypeOf(_documentFileName));
            DocumentDirty = false;
            AddRecentFile(_documentFileName);
        }

        /// <summary>
        /// Asks for a file name, the given format preselected; the extension of the name, else the file
        /// type chosen in the dialog, decides the format. PDF is an export: the document keeps its own file name.
        /// </summary>
        public void FileSaveAs(StreamType streamType)
        {
            // IndexOf gives -1 for a type not in SaveTypes, which is clamped to the first entry.
            // FilterIndex is 1-based, so one is added.
            int index = Math.Max(0, Array.IndexOf(SaveTypes, streamType));
            using (SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = string.Join("|", SaveFilters),
                FilterIndex = index + 1,
                Title = FormMain.GetTranslation("«i7.4.0»Speichern unter"),
                FileName = _documentFileName.Length == 0 ? DocumentTitle : Path.GetFileNameWithoutExtension(_documentFileName)
            })
            {
                if (dialog.ShowDialog(_form) != DialogResult.OK)
                {
                    return;
                }
                string fileName = dialog.FileName;
                // Example: "a.docx" matches "|*.docx" at index 1, giving WordprocessingML. "a.htm"
                // matches nothing, because the HTML filter ends in *.html, so the type chosen in
                // the dialog decides.
                int known = Array.FindIndex(SaveFilters, f => f.EndsWith("|*" + Path.GetExtension(fileName).ToLowerInvariant()));
                // The dialog's FilterIndex is clamped to 1 through SaveTypes.Length before
                // indexing.
                StreamType chosen = known >= 0 ? SaveTypes[known] : SaveTypes[Math.Max(0, Math.Min(SaveTypes.Length - 1, dialog.FilterIndex - 1))];
                if (Path.GetExtension(fileName).Length == 0)
                {
                    // The chosen format's pattern supplies the extension: PlainText gives "*.txt",
                    // trimmed to ".txt".
                    fileName += SaveFilters[Array.IndexOf(SaveTypes, chosen)].Split('|')[1].TrimStart('*');
                }
                _textControl.Save(fileName, chosen);
                // A PDF export returns before the name, dirty flag, recent list or caption change.
                if (chosen == StreamType.AdobePDF)
                {
                    return;
                }
                _documentFileName = fileName;
                DocumentDirty = false;
                AddRecentFile(fileName);
                _form.Text = PrintDocumentName;
            }
        }

        /// <summary>Inserts a file at the input position.</summary>
        public void Insert()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = OpenFilter, Title = FormMain.GetTranslation("«i7.4.0»Datei einfügen") })
            {
                if (dialog.ShowDialog(_form) != DialogResult.OK)
                {
                    return;
                }
                InsertFile(dialog.FileName);
            }
        }

        internal void InsertFile(string fileName)
        {
            // Plain text and HTML are read as strings and inserted in those formats. Any other
            // type is loaded by a ServerTextControl and converted to an RTF string first.
            StreamType type = StreamTypeOf(fileName);
            string content;
            StringStreamType stringType = StringStreamType.RichTextFormat;
            if (type == StreamType.PlainText)
            {
                content = File.ReadAllText(fileName);
                stringType = StringStreamType.PlainText;
            }
            else if (type == StreamType.HTMLFormat)
            {
                content = File.ReadAllText(fileName);
                stringType = StringStreamType.HTMLFormat;
            }
            else
            {
                using (ServerTextControl server = new ServerTextControl())
                {
                    // Create is called before Load on the server control.
                    server.Create();
                    server.Load(fileName, type);
                    server.Save(out content, StringStreamType.RichTextFormat);
                }
            }
            _textControl.Selection.Load(content, stringType);
            // Any insertion marks the document dirty.
            DocumentDirty = true;
        }

        // ---- recently used files ----

        public void InitRecentFiles()
        {
            RecentFiles.Clear();
            if (File.Exists(RecentFilesPath))
            {
                // Blank lines are skipped and at most MaxRecentFiles entries are read. A leading
                // "*" marks a pinned entry: "*report.rtf" becomes pinned path "report.rtf".
                foreach (string line in File.ReadAllLines(RecentFilesPath).Where(l => l.Trim().Length > 0).Take(MaxRecentFiles))
                {
                    bool pinned = line.StartsWith("*");
                    string path = pinned ? line.Substring(1) : line;
                    RecentFiles.Add(new RecentItemsPropertySet { Label = Path.GetFileName(path), LabelDescription = path, Pinned = pinned });
                }
            }
        }

        public void OpenRecentFile(int index)
        {
            // An index outside the list is ignored.
            if (index < 0 || index >= RecentFiles.Count)
            {
                return;
            }
            // Cancel keeps the current document. Yes saves and stops if the document is still
            // dirty afterwards, as when Save As was cancelled. No discards the changes.
            if (DocumentDirty)
            {
                DialogResult result = MessageBox.Show(_form, FormMain.GetTranslation("«i7.4.0»Änderungen speichern nach ") + DocumentTitle + "?",
                    FormMain.GetTranslation("«i7.4.0»Änderungen speichern?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    FileSave();
                    if (DocumentDirty)
                    {
                        return;
                    }
                }
            }
            // FileOpen removes the entry again if the file no longer exists.
            _documentFileName = RecentFiles[index].LabelDescription;
            FileOpen();
        }

        public void ClearRecentFiles()
        {
            // Pinned entries stay; only unpinned ones are cleared before the list is written.
            RecentFiles.RemoveAll(r => !r.Pinned);
            SaveRecentFiles();
        }

        private void AddRecentFile(string fileName)
        {
            // Entries are compared by full path, ignoring case. An existing entry moves to the
            // front and keeps its pinned state; a new entry starts unpinned.
            string path = Path.GetFullPath(fileName);
            RecentItemsPropertySet item = RecentFiles.FirstOrDefault(r => string.Equals(r.LabelDescription, path, StringComparison.OrdinalIgnoreCase));
            if (item != null)
            {
                RecentFiles.Remove(item);
            }
            RecentFiles.Insert(0, item ?? new RecentItemsPropertySet { Label = Path.GetFileName(path), LabelDescription = path });
            // While the list is over the limit, the last unpinned entry goes. If every entry is
            // pinned, the last entry goes instead.
            while (RecentFiles.Count > MaxRecentFiles)
            {
                int lastUnpinned = RecentFiles.FindLastIndex(r => !r.Pinned);
                RecentFiles.RemoveAt(lastUnpinned < 0 ? RecentFiles.Count - 1 : lastUnpinned);
            }
            SaveRecentFiles();
        }

        private void RemoveRecentFile(string fileName)
        {
            // The file is rewritten only when something was actually removed.
            if (RecentFiles.RemoveAll(r => string.Equals(r.LabelDescription, fileName, StringComparison.OrdinalIgnoreCase)) > 0)
            {
                SaveRecentFiles();
            }
        }

        private void SaveRecentFiles()
        {
            try
            {
                // The folder is created if needed. Only IOException is swallowed, so a failed
                // write of the list does not interrupt opening or saving.
                Directory.CreateDirectory(Path.GetDirectoryName(RecentFilesPath));
                File.WriteAllLines(RecentFilesPath, RecentFiles.Select(r => (r.Pinned ? "*" : "") + r.LabelDescription));
            }
            catch (IOException)
            {
            }
        }
    }
}
