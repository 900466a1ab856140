using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

using TXTextControl;
using TXTextControl.DataVisualization; 
using TXTextControl.DocumentServer.Fields;

using RibbonLib;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;

using TXManaged.Properties;

namespace TXManaged
{
    /// <summary>
    /// Enhanced text editor
    /// </summary>
    /// <remarks>
    /// Features included are:
    /// - Scalable user interface
    /// - Demonstrates features such as:
    ///     - Tables, view gridlines, alignment, insert, delete, split, merge, alignment
    ///     - Bookmarks, hyperlinks
    ///     - Paragraph {properties, alignment, formats, line, border, tabs}
    ///     - Line, word, paragraph, page, character, section, text frame properties
    ///     - Insert images
    ///     - Find/Replace, Go To
    ///     - Drawing, shape formats and styles
    ///     - Text Direction
    ///     - Sections, columns, section/column/page breaks
    ///     - Multilevel lists
    ///     - Views (print layout, draft), zoom, hide/show text ruler, hide/show status bar
    ///     - Headers/footers, page numbers, page borders
    /// </remarks>
    public partial class FormMain : Form
    {
        #region Fields

        private RibbonRecentItems _ribbonRecentItems;
        private List<RecentItemsPropertySet> _recentItemsList;
        private RibbonButton _btnExit;
        private RibbonSplitButtonGallery _spltBtnGlrySaveAs;
        private RibbonSplitButtonGallery _spltBtnGlryPrint;
        private RibbonButton _btnNew;
        private RibbonButton _btnOpen;
        private RibbonButton _btnSave;
        private RibbonButton _btnOptions;
        private RibbonButton _btnPrint;
        private RibbonButton _btnUndo;
        private RibbonButton _btnRedo;
        private RibbonDropDownGallery _drpDnGlryLoadTemplate;
        private FileHandler _fileHandler;
        private FileDragDropHandler _fileDragDropHandler;
        private bool _bLoadFileOnCreate;
        private RibbonHelpButton _btnHelp;
        private RibbonTabGroup _tabGroupTableTools;
        private RibbonTabGroup _tabGroupObjectTools;
        private RibbonTabGroup _tabGroupShapeTools;

        /// <summary>
        /// current selected object
        /// </summary>
        private FrameBase _objSel;
        /// <summary>
        /// previously selected object
        /// </summary>
        private FrameBase _objSelPrev;

        private int _iMaxContentLen;
        private Dictionary<PRIVILEGENAME, PRIVILEGE> _dictPrivileges;

        private FontControlState _fntCntrlState;

        #region Buttons
        private RibbonButton _btnPaste;
        private RibbonButton _btnCut;
        private RibbonButton _btnCopy;
        private RibbonButton _btnPasteSpecial;
        private RibbonGroup _grpClipboard;
        private RibbonGroup _grpFont;
        private RibbonGroup _grpParagraph;
        private RibbonGroup _grpStyles;
        private RibbonGroup _grpEditing;
        private RibbonTab _tabHome;
        private RibbonButton _btnFmtBullets;
        private RibbonButton _btnFmtNumbering;
        private RibbonButton _btnFmtStructured;
        private RibbonButton _btnIndIncr;
        private RibbonButton _btnIndDecr;
        private RibbonButton _btnTabPos;
        private RibbonSplitButtonGallery _spltBtnGlryStyles;
        private RibbonButton _btnManageStyles;
        private RibbonSplitButtonGallery _spltBtnGlryUL;
        private RibbonSplitButtonGallery _spltBtnGlryOL;
        private RibbonSplitButtonGallery _spltBtnGlryMultilvl;
        private RibbonToggleButton _tglBtnCntrlChar;
        private RibbonToggleButton[] _tglBtnsHorAlign;
        private RibbonCheckBox[] _chkBoxesLineSpace;
        private RibbonToggleButton[] _tglBtnsBorder;
        private RibbonButton _btnParFormat;
        private RibbonFontControl _fntCntrl;
        private RibbonButton _btnFind;
        private RibbonButton _btnReplace;
        private RibbonButton _btnGoTo;
        private RibbonButton _btnSelectAll;
        private RibbonToggleButton[] _tglBtnsTextDir;

        #endregion Buttons

        private bool _bInFontCntrlPreviewEvent;
        private RibbonTab _tabInsert;
        private RibbonGroup _grpPages;
        private RibbonGroup _grpTables;
        private RibbonGroup _grpIllustrations;
        private RibbonGroup _grpLinks;
        private RibbonGroup _grpHeaderFooter;
        private RibbonGroup _grpText;
        private RibbonGroup _grpSymbols;
        private RibbonGroup _grpToc;
        private RibbonButton _btnInsertTable;
        private RibbonDropDownGallery _drpDnGlrySymbol;
        private RibbonButton[] _btnsGallerySymbol;
        private RibbonButton _btnBlankPage;
        private RibbonButton _btnPageBreak;
        private RibbonButton _btnInsertImage;
        private RibbonDropDownGallery _drpDnGlryHyperlink;
        private RibbonButton _btnInsertHyperlink;
        private RibbonButton _btnEditHyperlink;
        private RibbonButton _btnBookmark;
        private RibbonButton _btnInsertBookmark;
        private RibbonButton _btnEditBookmark;
        private RibbonButton _btnDeleteBookmark;
        private RibbonToggleButton _tglBtnShowBookmarkMarkers;
        private RibbonButton _btnHeader;
        private RibbonButton _btnEditHeader;
        private RibbonButton _btnRemoveHeader;
        private RibbonButton _btnFooter;
        private RibbonButton _btnEditFooter;
        private RibbonButton _btnRemoveFooter;
        private RibbonButton _btnTextFrame;
        private RibbonButton _btnInsertTextFrame;
        private RibbonToggleButton _tglBtnShowTextFrameMarkerLines;
        private RibbonButton _btnInsertFile;
        private RibbonButton _btnPageNum;
        private RibbonButton _btnPgNumInsert;
        private RibbonButton _btnPgNumRemove;
        private RibbonToggleButton _chkBtnPgNumTotalPages;
        private RibbonButton _btnInsertImagePlaceholder;
        private RibbonDropDownGallery _drpDnGlryShapes;
        private RibbonButton _btnInsertDrawingCanvas;
        private RibbonToggleButton _tglBtnDrawingMarkerLines;
        private RibbonButton _btnMoreSymbols;
        private RibbonButton _btnInsertToc;
        private static readonly string[] SymbolButtonText;
        private FileDragDropHandler _fileDragDrop;
        private bool m_bDeleteImage;
        private RTF_EDITOR_OPTIONS _rtfEditorOptions;
        private TxSpellHelper _txSpellHelper;

        private RibbonTab _tabPageLayout;
        private RibbonGroup _grpPageSetup;
        private RibbonButton _btnMarginsPaper;
        private RibbonButton _btnOrientation;
        private RibbonButton _btnPortrait;
        private RibbonButton _btnLandscape;
        private RibbonButton _btnOneColumn;
        private RibbonButton _btnTwoColumns;
        private RibbonButton _btnColumns;
        private RibbonButton _btnThreeColumns;
        private RibbonButton _btnMoreColumns;
        private RibbonDropDownGallery _drpDwnGlryBreaks;
        private RibbonButton _btnPageBorders;
        private RibbonTab _tabView;
        private RibbonGroup _grpDocumentViews;
        private RibbonGroup _grpShow;
        private RibbonGroup _grpFormLayout;
        private RibbonButton _btnPrintLayout;
        private RibbonButton _btnDraft;
        private RibbonCheckBox[] _chkZoom;
        private RibbonCheckBox _chkRulerHor;
        private RibbonCheckBox _chkRulerVert;
        private RibbonCheckBox _chkStatusBar;
        private RibbonToggleButton _tglBtnFormLayout;
        private RibbonDropDownButton _btnDrpDwnZoom;
        private bool _bHdrFtrActivated;
        private DrawingFrame _drwFrmCur;
        private DrawingFrame _drwFrmPrev;

        /// <summary>
        /// true if a drawing object frame is active
        /// </summary>
        private bool _bDrawingActivated;
        private const string ExpressEditionInfoMessage = "Not available in Express Edition.";
        private const uint HelpButtonCommandID = 1999;
        private const uint DynamicCommandIdStart = 11000;
        private string _csRtf;

        private IContainer components;
        private Ribbon _ribbonMain;
        private Panel _pnlMain;
        private TextControl _textControl;
        private RulerBar _rulerBarHor;
        private RulerBar _rulerBarVert;
        private TXTextControl.StatusBar _statusBar;
        private ContextMenuStrip _contextMenuApplicationFields;
        private ToolStripMenuItem deleteFieldToolStripMenuItem;
        private ToolStripMenuItem fieldPropertiesToolStripMenuItem;
        private SplitContainer _splitContainer;

        private RibbonTab _tabObjectFormat;
        private RibbonGroup _grpObjArrange;
        private RibbonGroup _grpObjFormat;
        private RibbonButton _btnObjectProperties;
        private RibbonButton _btnObjArrangeAlign;
        private RibbonButton _btnObjArrangeSendToBack;
        private RibbonButton _btnObjArrangeSendBackward;
        private RibbonButton _btnObjArrangeBringForward;
        private RibbonButton _btnObjArrangeBringToFront;
        private RibbonButton _btnObjArrangeBehindText;
        private RibbonButton _btnObjArrangeInFrontOfText;
        private RibbonButton _btnObjArrangeAlignLeft;
        private RibbonButton _btnObjArrangeAlignCenter;
        private RibbonButton _btnObjArrangeAlignRight;
        private RibbonDropDownButton _drpDnObjArrangeTextWrap;
        private RibbonToggleButton _tglBtnObjArrangeWrapInLine;
        private RibbonToggleButton _tglBtnObjArrangeWrapTopBot;
        private RibbonToggleButton _tglBtnObjArrangeWrapSquare;
        private RibbonToggleButton _tglBtnObjArrangeWrapBehind;
        private RibbonToggleButton _tglBtnObjArrangeWrapInFront;
        private RibbonButton _btnObjectName;
        private RibbonButton _btnObjectID;

        private RibbonTab _tabShapeTools;
        private RibbonGroup _grpShpTools;
        private RibbonDropDownGallery _drpDnGlryShapeFill;
        private RibbonDropDownGallery _drpDnGlryShapeOutl;
        private RibbonDropDownGallery _drpDnGlryShapeStyles;
        private RibbonButton _btnShpStlNoFill;
        private RibbonButton _btnShpStlMoreFillColors;
        private RibbonButton _btnShpOutlNoOutl;
        private RibbonButton _btnShpOutlMoreCols;
        private RibbonDropDownButton _btnDrpDwnShpOutlWeight;
        private RibbonButton _btnOutlWeight025;
        private RibbonButton _btnOutlWeight050;
        private RibbonButton _btnOutlWeight075;
        private RibbonButton _btnOutlWeight100;
        private RibbonButton _btnOutlWeight150;
        private RibbonButton _btnOutlWeight225;
        private RibbonButton _btnOutlWeight300;
        private RibbonButton _btnOutlWeight450;
        private RibbonButton _btnOutlWeight600;
        private static readonly uint[] ShapeColorPalette;
        private static readonly uint[] ShapeStyleColors;
        private const uint ShapeFillColorCmdStart = 10100;
        private const uint ShapeOutlineColorCmdStart = 10200;
        private const uint ShapeStylesCmdStart = 10300;

        private RibbonTab _tabTableLayout;
        private RibbonGroup _grpTblLayoutTable;
        private RibbonGroup _grpTblLayoutRowsCols;
        private RibbonGroup _grpTblLayoutMerge;
        private RibbonGroup _grpTblLayoutAlignment;
        private RibbonButton _btnTblSelectCell;
        private RibbonButton _btnTblSelectColumn;
        private RibbonButton _btnTblSelectRow;
        private RibbonButton _btnTblSelectTable;
        private RibbonToggleButton _tglBtnTblViewGridlines;
        private RibbonButton _btnTblProperties;
        private RibbonButton _btnDeleteCells;
        private RibbonButton _btnDeleteCellsMoveLeft;
        private RibbonButton _btnDeleteCellsWholeRow;
        private RibbonButton _btnDeleteCellsWholeColumn;
        private RibbonButton _btnTblDeleteColumns;
        private RibbonButton _btnTblDeleteRows;
        private RibbonButton _btnTblDeleteTable;
        private RibbonButton _btnTblInsertAbove;
        private RibbonButton _btnTblInsertBelow;
        private RibbonButton _btnTblInsertLeft;
        private RibbonButton _btnTblInsertRight;
        private RibbonButton _btnTblMergeCells;
        private RibbonButton _btnTblSplitCells;
        private RibbonButton _btnTblSplitAbove;
        private RibbonButton _btnTblSplitBelow;
        private RibbonToggleButton[] _tglBtnTblCellAlign;

        private RibbonTab _tabExtras;
        private RibbonGroup _grpExtrasAttributes;
        private RibbonGroup _grpExtrasSpellCheck;
        private RibbonGroup _grpExtrasSum;
        private RibbonButton _btnSum;
        private RibbonButton _btnSumTotal;
        private RibbonButton _btnSumPageTotal;
        private RibbonButton _btnSumSubTotal;
        private RibbonButton _btnPitAttributes;
        private RibbonButton _btnSPellCheck;
        private RibbonToggleButton _tglBtnEnableSpellCheck;
        #endregion Fields 

        #region Event Handlers
        // Event handlers

        /// <summary>
        /// Setup opening a recently used file on property changes
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="RibbonLib.Controls.Events.ExecuteEventArgs"/> instance containing the event data.
        /// </param>
        void RecentItems_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (e.Key.PropertyKey == RibbonProperties.RecentItems)
            {
                object[] oarDataSet = (object[])e.CurrentValue.PropVariant.Value;

                for (int iCount = 0; iCount < oarDataSet.Length; iCount++)
                {
                    IUISimplePropertySet oRecentItem = oarDataSet[iCount] as IUISimplePropertySet;
                    if (oRecentItem != null)
                    {
                        PropVariant valLabel, valPinned;
                        oRecentItem.GetValue(ref RibbonProperties.Label, out valLabel);

                        string strLabel = (string)valLabel.Value;
                        oRecentItem.GetValue(ref RibbonProperties.Pinned, out valPinned);
                        bool bPinned = (bool)valPinned.Value;

                        _recentItemsList[iCount].Pinned = bPinned;
                    }
                }
            }
            else if (e.Key.PropertyKey == RibbonProperties.SelectedItem)
            {
                // Open recently used file:
                Application.DoEvents();
                uint iW = (uint)e.CurrentValue.PropVariant.Value;
                _fileHandler.OpenRecentFile((int)iW);
            }
        }
        #endregion Event Handlers 

        #region Methods

        /// <summary>
        /// The <code>InsertPageNumber</code> short overload inserts a page number into the active <code>HeaderFooter</code>
        /// using the built-in functionality of the control
        /// </summary>
        private void InsertPageNumber()
        {
            try
            {
                object oSelPart = _textControl.TextParts.GetItem();
                if (!(oSelPart is HeaderFooter))
                    // exit sub if selection is not within a header or footer
                    return;

                HeaderFooter oHeaderActive = (HeaderFooter)oSelPart;

                #region Add page number fields
                // first field, current page
                PageNumberField oPageNumberField = new PageNumberField();
                oPageNumberField.StartNumber = 1;
                oPageNumberField.Editable = false;
                oPageNumberField.DoubledInputPosition = true;
                oPageNumberField.ShowActivated = true;

                oHeaderActive.PageNumberFields.Add(oPageNumberField);
                #endregion Add page number fields
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// The <code>InsertPageNumber</code> long overload inserts a page number into the active <code>HeaderFooter</code>
        /// using the built-in functionality of the control
        /// </summary>
        /// <param name="bShowTotalPages">Specifies that the total pages field should be shown (Page X of Y).</param>
        private void InsertPageNumber(bool bShowTotalPages)
        {
            object selectedPart;
            HeaderFooter selectedHeaderFooter;

            selectedPart = _textControl.TextParts.GetItem();
            if (!(selectedPart is HeaderFooter))
                return;

            selectedHeaderFooter = (HeaderFooter)selectedPart;

            try
            {
                // exit sub if the document does not have sections
                if (_textControl.Sections.GetItem() == null)
                    return;

                if (selectedHeaderFooter == null)
                    return;

                // exit sub if the header or footer already contains page number fields
                if (selectedHeaderFooter.PageNumberFields.Count > 0)
                    return;

                string labelPage = GetTranslation("«i7.4.0»Seite ");
                string labelOfTotal = GetTranslation("«i7.4.0» von ");
                string combinedLabelPageTotal = labelPage + labelOfTotal;

                int pageNumberFieldStartIndex = 0;
                int startIndexOfHeaderFooterLabels = 0;

                if (bShowTotalPages)
                {
                    startIndexOfHeaderFooterLabels = _textControl.Selection.Start;

                    selectedHeaderFooter.Selection.Start = startIndexOfHeaderFooterLabels;
                    selectedHeaderFooter.Selection.Text = combinedLabelPageTotal;
                    selectedHeaderFooter.Selection.Start = labelPage.Length + startIndexOfHeaderFooterLabels;
                    selectedHeaderFooter.Selection.Length = 0;
                }

                // first field, current page
                var pageNumberFieldHelper = new PageNumberField(1, NumberFormat.ArabicNumbers);

                pageNumberFieldHelper.Editable = false;
                pageNumberFieldHelper.DoubledInputPosition = true;

                selectedHeaderFooter.PageNumberFields.Add(pageNumberFieldHelper);

                if (bShowTotalPages)
                {
                    pageNumberFieldStartIndex = startIndexOfHeaderFooterLabels + labelPage.Length + pageNumberFieldHelper.Length + labelOfTotal.Length;

                    // set the user-selection to the place of the number of pages text in the header/footer
                    selectedHeaderFooter.Selection.Start = pageNumberFieldStartIndex;
                    selectedHeaderFooter.Selection.Length = 0;

                    var pageNumberFieldTotalPages = new PageNumberField();
                    pageNumberFieldTotalPages.Editable = false;
                    pageNumberFieldTotalPages.DoubledInputPosition = true;

                    // add page number of total pages field
                    pageNumberFieldTotalPages.ShowNumberOfPages = true;
                    selectedHeaderFooter.PageNumberFields.Add(pageNumberFieldTotalPages);
                }
                _chkBtnPgNumTotalPages.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The <code>RemovePageNumbers</code> function removes build-in page numbers 
        /// of all headers and footers of the current section
        /// </summary>
        private void RemovePageNumbers()
        {
            Section selectedSection = null;

            try
            {
                selectedSection = _textControl.Sections.GetItem();

                if (selectedSection == null)
                    return;

                foreach (HeaderFooter selectedHeaderFooter in selectedSection.HeadersAndFooters)
                {
                    selectedHeaderFooter.PageNumberFields.Clear(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The <code>HeaderExists</code> function
        /// </summary>
        /// <returns>
        /// returns true if the section's header (primary or first page) exists,
        /// otherwise it returns false
        /// </returns>
        private bool HeaderExists()
        {
            if (_textControl == null)
                return false;

            try
            {
                return (_textControl.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Header) != null ||
                        _textControl.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstPageHeader) != null);
            }
            catch { }
            
            return false;
        }

        /// <summary>
        /// The <code>FooterExists</code> function
        /// </summary>
        /// <returns>
        /// returns true if the section's footer (primary or first page) exists,
        /// otherwise it returns false
        /// </returns>
        private bool FooterExists()
        {
            if (_textControl == null)
                return false;

            try
            {
                return (_textControl.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.Footer) != null ||
                        _textControl.Sections.GetItem().HeadersAndFooters.GetItem(HeaderFooterType.FirstPageFooter) != null);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Reads an embedded resource as a string
        /// </summary>
        /// <param name="resource">
        /// resource path String
        /// </param>
        /// <returns>
        /// Embedded resource string
        /// </returns>
        internal static string GetResourceByName(string resource)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream stream = assembly.GetManifestResourceStream(resource))
            using (StreamReader stringStream = new StreamReader(stream))
                return stringStream.ReadToEnd();
        }

        /// <summary>
        /// Reads an embedded resource as a byte array
        /// </summary>
        /// <param name="resName">
        /// resource path String
        /// </param>
        /// <returns>
        /// The bytes of the embedded resource, or null if it could not be read.
        /// </returns>
        internal static byte[] GetBinaryResourceByName(string resName)
        {
            byte[] buffer = new byte[4096];
            Assembly assembly = Assembly.GetExecutingAssembly();


            try
            {
                using (MemoryStream memStream = new MemoryStream())
                {
                    using (BinaryReader br = new BinaryReader(assembly.GetManifestResourceStream(resName)))
                    {
                        while (true)
                        {
                            int l = br.Read(buffer, 0, buffer.Length);
                            if (l <= 0)
                                break;

                            memStream.Write(buffer, 0, l);
                        }

                        return memStream.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Binary Resources", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Gets the embedded <code>Bitmap</code> by its string value
        /// </summary>
        /// <param name="strImagePath">Name of the image within the embedded image resources</param>
        /// <returns>Bitmap of image</returns>
        private Bitmap GetEmbeddedBitmap(string strImagePath)
        {
            Bitmap bitmap;
            using (MemoryStream memStream = new MemoryStream(GetBinaryResourceByName("TXManaged.Images." + strImagePath + ".png")))
            using (Bitmap streamBitmap = new Bitmap(memStream))
                bitmap = new Bitmap(streamBitmap);
            return bitmap;
        }

        /// <summary>
        /// Uses an embedded blank document template
        /// </summary>
        private void LoadBlankDocTemplate()
        {
            LoadSettings oSettings = new LoadSettings();
            oSettings.DocumentBasePath = "";
            _fileHandler.SuspendChangeEvents = true;
            _textControl.Load(GetBinaryResourceByName("TXManaged.Templates.pitTemplate.tx"), BinaryStreamType.InternalUnicodeFormat, oSettings);
            Text = ProductName;
            _fileHandler.SuspendChangeEvents = false;
        }

        /// <summary>
        /// Attempts to open a file, pipes URLs to the default registered browser
        /// </summary>
        /// <param name="strTarget">local file system path or URL to be launched</param>
        private void OpenHyperlink(string strTarget)
        {
            if (strTarget == "")
                return;

            try
            {
                Uri oUri = new Uri(strTarget, UriKind.RelativeOrAbsolute);

                if (!oUri.IsAbsoluteUri)
                {
                    throw new Exception("Only absolute file paths / links are supported.");
                }
                if (oUri.IsFile)
                {
                    strTarget = oUri.LocalPath;
                    // clean it out after the octothorp (filename#bookmark)
                    // from hyperlink file:///directory/somefile#bookmark
                    int iFwd = strTarget.IndexOf("#");
                    if (iFwd != -1)
                        strTarget = strTarget.Substring(0, iFwd);
                }
                else if ((oUri.Scheme != Uri.UriSchemeHttp) && (oUri.Scheme != Uri.UriSchemeHttps))
                {
                    strTarget = oUri.GetLeftPart(UriPartial.Path);
                }

                if (oUri.IsFile && IsMyFile(strTarget))
                {
                    OpenFileInNewInstance(strTarget);
                }
                else if ((oUri.Scheme == Uri.UriSchemeHttp) || (oUri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(oUri.AbsoluteUri);
                }
                else
                {
                    // local files and other link types are handed to the shell only after the user agrees
                    if (MessageBox.Show("Do you want to open \"" + strTarget + "\"?", "Hyperlink", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                        return;

                    Process.Start(strTarget);
                }
            }
            catch (System.Exception ex)
            {
                string strMsg = ex.Message;
                if (!strMsg.EndsWith("."))
                    strMsg += ".";
                
                MessageBox.Show(GetTranslation("«i7.4.0»Hyperlink / Dateipfad kann nicht geöffnet werden. ") + strMsg, "Hyperlink", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Open a file in a new instance
        /// </summary>
        /// <param name="strTarget">File path to open</param>
        private void OpenFileInNewInstance(string strTarget)
        {
            if (!File.Exists(strTarget))
            {
                MessageBox.Show(GetTranslation("«i7.4.0»Datei") + "\"" + strTarget + "\"" + GetTranslation("«i7.4.0» existiert nicht."), "Hyperlink", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strExe = System.Reflection.Assembly.GetEntryAssembly().Location;
            Process prcOpenFileInNewInstance = new Process();
            prcOpenFileInNewInstance.StartInfo.FileName = strExe;
            prcOpenFileInNewInstance.StartInfo.Arguments = '\"' + strTarget + '\"';
            prcOpenFileInNewInstance.Start();
        }

        /// <summary>
        /// Determines whether [is my file] [the specified file path].
        /// </summary>
        /// <param name="strTarget">The file path.</param>
        /// <returns>
        ///   <c>true</c> if [is my file] [the specified file path]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsMyFile(string strTarget)
        {
            string strExtension = Path.GetExtension(strTarget).ToLower();
            if (strExtension == ".rtf" || strExtension == ".doc" || strExtension == ".docx" || strExtension == ".tx")
                return true;

            return false;
        }

        /// <summary>
        /// Handles the Click event of the DeleteFieldToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <remarks>
        /// Form the drop-down menu around the merge fields. 
        /// </remarks>
        private void DeleteFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the Click event of the FieldPropertiesToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        /// <remarks>
        /// Form the drop-down menu around the merge fields. 
        /// </remarks>
        private void FieldPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the Opening event of the ContextMenuApplicationFields control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        /// <remarks>
        /// Form the drop-down menu around the merge fields.
        /// </remarks>
        private void ContextMenuApplicationFields_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_contextMenuApplicationFields.Items.Count == 3)
                _contextMenuApplicationFields.Items.RemoveAt(2);

            try
            {
                ApplicationField oAF = _textControl.ApplicationFields.GetItem();

                if (oAF == null)
                    return;
                MergeField oMF = new MergeField(oAF);
            }
            catch { }
        }

        /// <summary>
        /// Handles the Click event of the BtnExit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BtnExit_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            BeginInvoke((MethodInvoker)Close);
        }

        /// <summary>
        /// Handles the Click event of the SplitBtnGallerySaveAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonLib.Controls.Events.ExecuteEventArgs"/> instance containing the event data.</param>
        private void SplitBtnGallerySaveAs_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _fileHandler.FileSaveAs(StreamType.RichTextFormat);
        }

        /// <summary>
        /// Handles the ItemSourceReady event of the BtnGlrySaveAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void BtnGlrySaveAs_ItemsSourceReady(object sender, EventArgs e)
        {
            IUICollection uiCollectionSaveAsGallery = _spltBtnGlrySaveAs.ItemsSource;
            uiCollectionSaveAsGallery.Clear();
            _btnsGallerySaveAs.Clear();

            AddSaveAsGalleryItem(uiCollectionSaveAsGallery, Resources.BTN_SAVE_AS_DOC, GetEmbeddedBitmap("Large_32bit.saveasdoc"), SaveAsButtonCommand.cmdBtnSaveAsDoc);
            AddSaveAsGalleryItem(uiCollectionSaveAsGallery, Resources.BTN_SAVE_AS_DOCX, GetEmbeddedBitmap("Large_32bit.saveasdocx"), SaveAsButtonCommand.cmdBtnSaveAsDocx);
            AddSaveAsGalleryItem(uiCollectionSaveAsGallery, Resources.BTN_SAVE_AS_RTF, GetEmbeddedBitmap("Large_32bit.saveasrtf"), SaveAsButtonCommand.cmdBtnSaveAsRTF);
            AddSaveAsGalleryItem(uiCollectionSaveAsGallery, Resources.BTN_SAVE_AS_PDF, GetEmbeddedBitmap("Large_32bit.saveaspdf"), SaveAsButtonCommand.cmdBtnSaveAsPDF);
            AddSaveAsGalleryItem(uiCollectionSaveAsGallery, Resources.BTN_SAVE_AS_HTML, GetEmbeddedBitmap("Large_32bit.saveashtml"), SaveAsButtonCommand.cmdBtnSaveAsHTML);
            AddSaveAsGalleryItem(uiCollectionSaveAsGallery, Resources.BTN_SAVE_AS_OTHER, GetEmbeddedBitmap("Large_32bit.saveasotherformats"), SaveAsButtonCommand.cmdBtnSaveAsOtherFormats);
        }

        /// <summary>
        /// Handles the Click event of the BtnsGallerySaveAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonLib.Controls.Events.ExecuteEventArgs"/> instance containing the event data.</param>
        void BtnsGallerySaveAs_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            TXTextControl.StreamType streamType = StreamType.RichTextFormat;
            RibbonButton btn = sender as RibbonButton;
            if (btn == null)
                return;

            switch ((SaveAsButtonCommand)btn.CommandID)
            {
                case SaveAsButtonCommand.cmdBtnSaveAsDoc:
                    streamType = StreamType.MSWord;
                    break;

                case SaveAsButtonCommand.cmdBtnSaveAsDocx:
                    streamType = StreamType.WordprocessingML;
                    break;

                case SaveAsButtonCommand.cmdBtnSaveAsRTF:
                    streamType = StreamType.RichTextFormat;
                    break;

                case SaveAsButtonCommand.cmdBtnSaveAsPDF:
                    streamType = StreamType.AdobePDF;
                    break;

                case SaveAsButtonCommand.cmdBtnSaveAsHTML:
                    streamType = StreamType.HTMLFormat;
                    break;
            }

            try
            {
                _fileHandler.FileSaveAs(streamType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetTranslation("«i7.4.190»Fehler beim Speichern des Dokuments"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Handles the Click event of the SpltBtnGlryPrint control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonLib.Controls.Events.ExecuteEventArgs"/> instance containing the event data.</param>
        private void SpltBtnGlryPrint_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            BtnPrint_ExecuteEvent(sender, e);
        }
        #endregion Methods 
    }
}
