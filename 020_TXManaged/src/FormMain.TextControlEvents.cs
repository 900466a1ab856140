#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
#if NO_RUNTIME_RESOURCE_FILE_FOR_TXMANAGED_RIBBON
using System.Resources;
#endif
using System.Windows.Forms;
using Microsoft.Win32;
using TXTextControl;
using TXTextControl.Windows.Forms;
using TXTextControl.Server;
using System.Management;
using RibbonLib;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;
using TXManaged.Properties;

#endregion

namespace TXManaged
{
    /// <summary>
    /// MainForm for the application.
    /// </summary>
    /// 
    public partial class FormMain : Form
    {
        #region Enum Definitions

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd343436%28v=vs.85%29.aspx
        public enum RibbonMarkupCommand_TabHome : uint
        {
            cmdTabHome    =  1001,
            cmdGrpClipboard = 1002,
            cmdSpltBtnPaste = 1055,
            cmdBtnPaste = 1003,
            cmdBtnCut = 1004,
            cmdBtnCopy = 1005,
            cmdBtnPasteSpecial = 1006,
            cmdGrpFont = 1007,
            cmdGrpParagraph = 1008,
            cmdBtnLstUnordered = 1009,
            cmdBtnLstOrdered = 1010,
            cmdBtnLstMultiLvl = 1011,
            cmdTglBtnULBullet = 1012,
            cmdTglBtnULDash = 1013,
            cmdTglBtnULAsterisk = 1014,
            cmdTglBtnULDiamond = 1015,
            cmdTglBtnULArrow = 1016,
            cmdBtnFmtBullets = 1017,
            cmdBtnFmtNumbering = 1018,
            cmdBtnFmtMultiLvl = 1019,
            cmdBtnIndDecr = 1020,
            cmdBtnIndIncr = 1021,
            cmdBtnTabPos = 1022,
            cmdTglBtnCntrlChar = 1023,
            cmdSpltBtnGlryStyles = 1024,
            cmdGrpStyles = 1025,
            cmdBtnManageStyles = 1026,
            cmdGrpEditing = 1027,
            cmdBtnFind = 1028,
            cmdBtnReplace = 1029,
            cmdBtnGoTo = 1030,
            cmdTglBtnHorAlignLeft = 1031,
            cmdTglBtnHorAlignCenter = 1032,
            cmdTglBtnHorAlignRight = 1033,
            cmdTglBtnHorAlignJust = 1034,
            cmdDrpDnBtnLnSpace = 1035,
            cmdChkBoxLnSpace_1_00 = 1036,
            cmdChkBoxLnSpace_1_15 = 1037,
            cmdChkBoxLnSpace_1_50 = 1038,
            cmdChkBoxLnSpace_2_00 = 1039,
            cmdChkBoxLnSpace_2_50 = 1040,
            cmdChkBoxLnSpace_3_00 = 1041,
            cmdSpltBtnBorders = 1056,
            cmdTglBtnBorderLeft = 1043,
            cmdTglBtnBorderTop = 1044,
            cmdTglBtnBorderRight = 1045,
            cmdTglBtnBorderBottom = 1046,
            cmdTglBtnBorderOutside = 1047,
            cmdTglBtnBorderAll = 1048,
            cmdTglBtnBorderInsideHor = 1049,
            cmdTglBtnBorderInsideVert = 1050,
            cmdBtnParFormat = 1051,
            cmdFntCntrol = 1052,
            cmdTglBtnTextDirLTR = 1053,
            cmdTglBtnTextDirRTL = 1054,
            cmdBtnSelectAll = 1057
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd343436%28v=vs.85%29.aspx
        private enum RibbonMarkupCommand_TabInsert : uint
        {
            cmdTabInsert = 2000,
            cmdGrpPages = 2001,
            cmdGrpTables = 2002,
            cmdGrpIllustrations = 2003,
            cmdGrpLinks = 2004,
            cmdGrpHeaderAndFooter = 2005,
            cmdGrpText = 2006,
            cmdGrpSymbols = 2007,
            cmdGrpToc = 2008,
            cmdBtnBlankPage = 2020,
            cmdBtnPageBreak = 2021,
            cmdBtnInsertTable = 2022,
            cmdBtnInsertImage = 2023,
            cmdBtnHyperlink = 2024,
            cmdBtnInsertHyperlink = 2025,
            cmdBtnEditHyperlink = 2026,
            cmdBtnBookmark = 2027,
            cmdBtnInsertBookmark = 2028,
            cmdBtnEditBookmark = 2029,
            cmdTglBtnShowBookmarkMarkers = 2030,
            cmdBtnHeader = 2031,
            cmdBtnEditHeader = 2032,
            cmdBtnRemoveHeader = 2033,
            cmdBtnFooter = 2034,
            cmdBtnEditFooter = 2035,
            cmdBtnRemoveFooter = 2036,
            cmdBtnTextFrame = 2037,
            cmdBtnInsertTextFrame = 2038,
            cmdTglBtnShowTextFrameMarkerLines = 2039,
            cmdBtnInsertFile = 2040,
            cmdDrpDnGlrySymbol = 2041,
            cmdBtnDeleteBookmark = 2043,
            cmdBtnPageNum = 2056,
            cmdBtnPgNumInsert = 2057,
            cmdBtnPgNumRemove = 2059,
            cmdBtnPgNumTotalPages = 2060,
            cmdBtnInsertImagePlaceholder = 2061,
            cmdDrpDnGlryShapes = 2071,
            cmdBtnInsertDrawingCanvas = 2072,
            cmdTglBtnDrawingMarkerLines = 2073,
            cmdBtnMoreSymbols = 2078,
            cmdBtnInsertToc = 2079
        }

        private enum TextDirButton
        {
            LTR = 0,
            RTL = 1
        }

        private enum BorderButton
        {
            Left = 0,
            Top = 1,
            Right = 2,
            Bottom = 3,
            Outside = 4,
            All = 5,
            InsideHor = 6,
            InsideVert = 7
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd343436%28v=vs.85%29.aspx
        internal enum RibbonMarkupCommand_TabPageLayout : uint
        {
            cmdTabPageLayout = 3000,
            cmdGrpPageSetup = 3001,
            cmdBtnMarginsPaper = 3020,
            cmdDrpDnBtnPageOrientation = 3021,
            cmdBtnPortrait = 3022,
            cmdBtnLandscape = 3023,
            cmdBtnColumns = 3024,
            cmdBtnOneColumn = 3025,
            cmdBtnTwoColumns = 3026,
            cmdBtnThreeColumns = 3027,
            cmdBtnMoreColumns = 3028,
            cmdDrpDnGlryBreaks = 3029,
            cmdBtnPageBorders = 3035
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd343436%28v=vs.85%29.aspx
        private enum RibbonMarkupCommand_TabView : uint
        {
            cmdTabView = 4000,
            cmdGrpDocumentView = 4001,
            cmdGrpShow = 4002,
            cmdGrpFormLayout = 4004,
            cmdBtnPrintLayout = 4020,
            cmdBtnDraft = 4021,
            cmdDrpDnBtnZoom = 4022,
            cmdChkZoom_025 = 4023,
            cmdChkZoom_050 = 4024,
            cmdChkZoom_075 = 4025,
            cmdChkZoom_100 = 4026,
            cmdChkZoom_150 = 4027,
            cmdChkZoom_200 = 4028,
            cmdChkZoom_400 = 4029,
            cmdChkRulerHor = 4030,
            cmdChkRulerVert = 4031,
            cmdChkStatusBar = 4032,
            cmdTglBtnFormLayoutRTL = 4036,
            cmdBtnProofingOptions = 4040
        }

        private enum ZoomButton
        {
            _025 = 0,
            _050 = 1,
            _075 = 2,
            _100 = 3,
            _150 = 4,
            _200 = 5,
            _400 = 6
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd343436%28v=vs.85%29.aspx
        private enum RibbonMarkupCommand_TabExtras : uint
        {
            cmdTabExtras = 21001,
            cmdGrpExtrasAttributes = 21002,
            cmdGrpExtrasSum = 21003,
            cmdGrpExtrasSpellCheck = 21010,
            cmdBtnExtrasPitAttributes = 21101,
            cmdBtnExtrasSum = 21150,
            cmdBtnExtrasSumTotal = 21151,
            cmdBtnExtrasSumPageTotal = 21152,
            cmdBtnExtrasSumSubTotal = 21153,
            cmdBtnExtrasSpellCheckinDlg = 21201,
            cmdTglBtnExtrasEnableSpellCheck = 21202,
        }

        private enum RibbonMarkupCommand_ApplicationMenu : uint
        {
            cmdApplicationMenu = 5000,
            cmdBtnNew = 5001,
            cmdBtnOpen = 5002,
            cmdBtnSave = 5003,
            cmdGlrySaveAs = 5004,
            cmdGlryPrint = 5005,
            cmdBtnOptions = 5006,
            cmdBtnExit = 5007,
            cmdBtnPrint = 5008,
            cmdMRUItems = 5009,
            cmdBtnUndo = 5010,
            cmdBtnRedo = 5011,
            cmdGlryLoadTemplate = 5012
        }

        private enum RibbonMarkupCommand_TabGrpTableTools : uint
        {
            cmdTabGrpTableTools = 6000,
            cmdTabTableLayout = 6001,
            cmdGrpTblLayoutTable = 6002,
            cmdGrpTblLayoutRowsCols = 6003,
            cmdGrpTblLayoutMerge = 6004,
            cmdGrpTblLayoutAlignment = 6005,
            cmdDrpDnTblSelect = 6006,
            cmdBtnTblSelectCell = 6007,
            cmdBtnTblSelectColumn = 6008,
            cmdBtnTblSelectRow = 6009,
            cmdBtnTblSelectTable = 6010,
            cmdTglBtnTblViewGridlines = 6011,
            cmdBtnTblProperties = 6012,
            cmdDrpDnDelete = 6013,
            cmdBtnDeleteCells = 6014,
            cmdBtnDeleteCellsMoveToLeft = 6015,
            cmdBtnDeleteCellsWholeRow = 6016,
            cmdBtnDeleteCellsWholeColumn = 6018,
            cmdBtnTblDeleteColumns = 6019,
            cmdBtnTblDeleteRows = 6020,
            cmdBtnTblDeleteTable = 6021,
            cmdBtnTblInsertAbove = 6022,
            cmdBtnTblInsertBelow = 6023,
            cmdBtnTblInsertLeft = 6024,
            cmdBtnTblInsertRight = 6025,
            cmdBtnTblMergeCells = 6026,
            cmdBtnTblSplitCells = 6027,
            cmdDrpDnSplitTable = 6028,
            cmdBtnTblSplitAbove = 6029,
            cmdBtnTblSplitBelow = 6030,
            cmdTglBtnTblCellAlignTopLeft = 6031,
            cmdTglBtnTblCellAlignTopCenter = 6032,
            cmdTglBtnTblCellAlignTopRight = 6033,
            cmdTglBtnTblCellAlignTopJust = 6034,
            cmdTglBtnTblCellAlignMidLeft = 6035,
            cmdTglBtnTblCellAlignMidCenter = 6036,
            cmdTglBtnTblCellAlignMidRight = 6037,
            cmdTglBtnTblCellAlignMidJust = 6038,
            cmdTglBtnTblCellAlignBotLeft = 6039,
            cmdTglBtnTblCellAlignBotCenter = 6040,
            cmdTglBtnTblCellAlignBotRight = 6041,
            cmdTglBtnTblCellAlignBotJust = 6042
        }

        private enum RibbonMarkupCommand_TabGrpShapeTools : uint
        {
            cmdTabGrpShapeTools = 10000,
            cmdTabShpTlsFormat = 10001,
            cmdGrpShapeStyles = 10002,
            cmdDrpDnGlryShapeStyles = 10003,
            cmdDrpDnGlryShapeFill = 10004,
            cmdDrpDnGlryShapeOutline = 10005,
            cmdBtnShpStlNoFill = 10006,
            cmdBtnShpStlMoreFillColors = 10007,
            cmdBtnShpOutlNoOutl = 10008,
            cmdBtnShpOutlMoreCols = 10009,
            cmdDrpDnBtnShpOutlWeight = 10010,
            cmdBtnOutlWeight025 = 10011,
            cmdBtnOutlWeight050 = 10012,
            cmdBtnOutlWeight075 = 10013,
            cmdBtnOutlWeight100 = 10014,
            cmdBtnOutlWeight150 = 10015,
            cmdBtnOutlWeight225 = 10016,
            cmdBtnOutlWeight300 = 10017,
            cmdBtnOutlWeight450 = 10018,
            cmdBtnOutlWeight600 = 10019
        }

        // https://msdn.microsoft.com/en-us/library/windows/desktop/dd343436%28v=vs.85%29.aspx
        private enum RibbonMarkupCommand_TabGrpObjectTools
        {
            cmdTabGrpObjectTools = 9000,
            cmdTabObjTlsFormat = 9001,
            cmdGrpObjArrange = 9002,
            cmdBtnObjArrangeSendToBack = 9003,
            cmdBtnObjArrangeSendBackward = 9004,
            cmdBtnObjArrangeBringForward = 9005,
            cmdBtnObjArrangeBringToFront = 9006,
            cmdBtnObjArrangeBehindText = 9007,
            cmdBtnObjArrangeInFrontOfText = 9008,
            cmdDrpDnObjArrangeAlign = 9009,
            cmdBtnObjArrangeAlignLeft = 9010,
            cmdBtnObjArrangeAlignCenter = 9011,
            cmdBtnObjArrangeAlignRight = 9012,
            cmdDrpDnObjArrangeTextWrap = 9013,
            cmdTglBtnObjArrangeWrapInLine = 9014,
            cmdTglBtnObjArrangeWrapTopBot = 9015,
            cmdTglBtnObjArrangeWrapSquare = 9016,
            cmdTglBtnObjArrangeWrapBehind = 9017,
            cmdTglBtnObjArrangeWrapInFront = 9018,
            cmdGrpObjFormat = 9019,
            cmdBtnObjectProperties = 9020,
            cmdBtnObjectName = 9021,
            cmdBtnObjectID = 9022
        }

        public enum OrderedListGalleryButton : uint
        {
            _123 = 0,
            ABC = 1,
            abc = 2,
            I_II_III = 3,
            i_ii_iii = 4
        }

        public enum MultiLvlListGalleryButton : uint
        {
            _123 = 0,
            ABC = 1,
            abc = 2,
            I_II_III = 3,
            i_ii_iii = 4
        }

        public enum UnorderedListGalleryButton : uint
        {
            Bullet = 0,
            Dash = 1,
            Asterisk = 2,
            Diamond = 3,
            Arrow = 4
        }

        private enum SymbolGalleryButtonCommand : uint
        {
            cmdBtnSymbol_TM = 11070,
            cmdBtnSymbol_szLig = 11071,
            cmdBtnSymbol_euro = 11072,
            cmdBtnSymbol_pound = 11073,
            cmdBtnSymbol_yen = 11074,
            cmdBtnSymbol_copyright = 11075,
            cmdBtnSymbol_registered = 11076,
            cmdBtnSymbol_plusMinus = 11077,
            cmdBtnSymbol_inequal = 11078,
            cmdBtnSymbol_lte = 11079,
            cmdBtnSymbol_gte = 11080,
            cmdBtnSymbol_division = 11081,
            cmdBtnSymbol_multiplication = 11082,
            cmdBtnSymbol_infinity = 11083,
            cmdBtnSymbol_micro = 11084,
            cmdBtnSymbol_alpha = 11085,
            cmdBtnSymbol_pi = 11086,
            cmdBtnSymbol_omega = 11087,
            cmdBtnSymbol_sigma = 11088,
            cmdBtnSymbol_smiling = 11089
        }

        private enum SymbolButtonTextIndex
        {
            TM = 0,
            SzLig = 1,
            Euro = 2,
            Pound = 3,
            Yen = 4,
            Copyright = 5,
            Registered = 6,
            PlusMinus = 7,
            Inequal = 8,
            Lte = 9,
            Gte = 10,
            Division = 11,
            Multiplication = 12,
            Infinity = 13,
            Micro = 14,
            Alpha = 15,
            Pi = 16,
            Omega = 17,
            Sigma = 18,
            Smiling = 19
        }

        private enum LineSpaceChkBox
        {
            _1_00 = 0,
            _1_15 = 1,
            _1_50 = 2,
            _2_00 = 3,
            _2_50 = 4,
            _3_00 = 5
        }

        private enum HorAlignButton
        {
            Left = 0,
            Center = 1,
            Right = 2,
            Justify = 3
        }

        private enum TblCellAlignButton
        {
            TopLeft = 0,
            TopCenter = 1,
            TopRight = 2,
            TopJust = 3,
            MidLeft = 4,
            MidCenter = 5,
            MidRight = 6,
            MidJust = 7,
            BotLeft = 8,
            BotCenter = 9,
            BotRight = 10,
            BotJust = 11
        }

        private enum LoadTemplateButtonCommand : uint
        {
            cmdBtnLoadTemplate_Invoice = 11060,
            cmdBtnLoadTemplate_ShippingLabel = 11061,
            cmdBtnLoadTemplate_PackingList = 11062
        }

        private enum SaveAsButtonCommand : uint
        {
            cmdBtnSaveAsDoc = 11040,
            cmdBtnSaveAsDocx = 11041,
            cmdBtnSaveAsRTF = 11042,
            cmdBtnSaveAsPDF = 11043,
            cmdBtnSaveAsHTML = 11044,
            cmdBtnSaveAsOtherFormats = 11045
        }

        private enum PrintButtonCommand : uint
        {
            cmdBtnPrint = 11050,
            cmdBtnPrintQuick = 11051,
            cmdBtnPrintPreview = 11052
        }

        internal enum BreakTypeButtonCommand : uint
        {
            cmdBtnBreakPage = 11030,
            cmdBtnBreakColumn = 11031,
            cmdBtnBreakTextWrap = 11032,
            cmdBtnBreakNextPage = 11033,
            cmdBtnBreakContinuous = 11034
        }

        private enum BreakType
        {
            NextLine = 0,
            Column = 1,
            Page = 2,
            SectionNextPage = 3,
            SectionContinuous = 4
        }

        public enum RibbonApplicationMode
        {
            Normal = 0,
            MergePreview = 1
        }

        #endregion

        #region Event Handlers

        #region Drag and Drop

        private void TextControl_DragEnter(Object sender, DragEventArgs e)
        {
            _fileDragDropHandler.Reset();
            _fileDragDropHandler.CheckDraggedFiles((String[])e.Data.GetData(DataFormats.FileDrop));
        }

        private void TextControl_DragOver(Object sender, DragEventArgs e)
        {
            if (_fileDragDropHandler.CanDrop)
            {
                e.Effect = _fileDragDropHandler.GetDragDropEffect(e.AllowedEffect);
            }
        }

        #endregion

        private void TextControl_ImageCreated(Object sender, ImageEventArgs e)
        {
            if(m_bDeleteImage == true)
            {
                _textControl.Images.Remove(e.Image);
            }

            m_bDeleteImage = false;
        }

        private void TextControl_Zoomed(Object sender, EventArgs e)
        {
            UpdateZoomCheckBoxes();
        }

        private void TextControl_Enter(Object sender, EventArgs e)
        {
            Font fnt = _rtfEditorOptions.stdfont;
            Color fntclr = _rtfEditorOptions.stdtextcolor;

            if (fnt != null)
            {
                _textControl.Selection.FontName = fnt.Name;
                _textControl.Selection.FontSize = (Int16)(fnt.Size * 20);
                _textControl.Selection.Bold = fnt.Bold;
                _textControl.Selection.Italic = fnt.Italic;
                _textControl.Selection.Strikeout = fnt.Strikeout;
                _textControl.Selection.ForeColor = fntclr;
                if (fnt.Underline)
                {
                    _textControl.Selection.Underline = FontUnderlineStyle.Single;
                }
                else
                {
                    _textControl.Selection.Underline = FontUnderlineStyle.None;
                }
            }

            RibbonButton ctrl = sender as RibbonButton;
            if (ctrl != null && ctrl.CommandID == (uint)RibbonMarkupCommand_ApplicationMenu.cmdBtnNew)
            {
                SetDefaultPageSize();
            }
        }

        #region Header Footer

        private void TextControl_HeaderFooterActivated(Object sender, HeaderFooterEventArgs e)
        {
            _bHdrFtrActivated = true;
            _btnPageNum.Enabled = _btnPgNumInsert.Enabled = _bHdrFtrActivated;
        }

        private void TextControl_HeaderFooterDeactivated(Object sender, HeaderFooterEventArgs e)
        {
            object obj = _textControl.TextParts.GetItem();

            if (obj != null && !(obj is HeaderFooter))
                _bHdrFtrActivated = false;

            _btnPageNum.Enabled = _btnPgNumInsert.Enabled = _bHdrFtrActivated;
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// The context menu click event handler.
        /// </summary>
        private void ContextMenuImageClick(Object sender, EventArgs e)
        {
            TxImageHelper.Add(Clipboard.GetImage(), ref _textControl, _rtfEditorOptions.bAutoEmbedImages);
        }

        #endregion

        #region KeyDown

        private void HandleKeyDownEvent(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:

                    if (!(e.Control || e.Alt || e.Shift))
                    {
                        _textControl.InsertionMode = _textControl.InsertionMode == InsertionMode.Insert ? InsertionMode.Overwrite : InsertionMode.Insert;
                        return;
                    }

                    break;

                case Keys.A:

                    if (e.Control && !e.Alt && !e.Shift)
                    {
                        _textControl.SelectAll();
                        return;
                    }

                    break;

                case Keys.S:

                    if (e.Control && !e.Alt && !e.Shift)
                    {
                        try
                        {
                            _fileHandler.FileSave();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, GetTranslation("«i7.4.0»Fehler beim Speichern des Dokuments"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return;
                    }

                    break;

                case Keys.O:

                    if (e.Control && !e.Alt && !e.Shift)
                    {
                        if (_fileHandler.DocumentDirty)
                        {
                            if (!FileSaveQuestion())
                            {
                                return;
                            }
                        }

                        _fileHandler.DocumentFileName = String.Empty;
                        _fileHandler.FileOpen();

                        return;
                    }

                    break;

                case Keys.F:

                    if (e.Control && !e.Alt && !e.Shift)
                    {
                        _textControl.Find();
                    }

                    return;

                case Keys.V:
                    if (Clipboard.ContainsImage() == true && e.Modifiers == Keys.Control)
                    {
                        TxImageHelper.Add(Clipboard.GetImage(), ref _textControl, _rtfEditorOptions.bAutoEmbedImages);
                        e.Handled = true;
                    }

                    break;
            }
        }

        private bool FileSaveQuestion()
        {
            DialogResult result = MessageBox.Show(GetTranslation("«i7.4.0»Änderungen speichern nach ") + _fileHandler.DocumentTitle + "?",
                                    GetTranslation("«i7.4.0»Änderungen speichern?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (result == DialogResult.Cancel)
            {
                return false;
            }
            else if (result == DialogResult.Yes)
            {
                _fileHandler.FileSave();

                if(_fileHandler.DocumentFileName == "")// Could not save..due to any reason
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Drag & drop handling

        private void OpenDroppedDocument()
        {
            if (_fileHandler.DocumentDirty)
            {
                DialogResult result = MessageBox.Show(GetTranslation("«i7.4.0»Änderungen speichern nach ") + _fileHandler.DocumentTitle + "?",
                                        GetTranslation("«i7.4.0»Änderungen speichern?"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    _fileHandler.FileSave();

                    if (_fileHandler.DocumentFileName == "")// Could not save..due to any reason
                    {
                        return;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            _fileHandler.DocumentFileName = _fileDragDropHandler.FileName;
            _fileHandler.FileOpen();
        }

        private void InsertDroppedImage(DragEventArgs e)
        {
            try
            {
                Point pt = _textControl.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));

                Paragraph para = _textControl.Paragraphs.GetItem(pt);
                TextChar tch = _textControl.TextChars[para.Start];
                Rectangle rct;
                if (tch == null)
                {
                    rct = new Rectangle();
                }
                else
                {
                    rct = tch.Bounds;
                }

                TextChar tchd = _textControl.TextChars.GetItem(pt, true);
                Rectangle rctd;
                if (tchd == null)
                {
                    rctd = new Rectangle();
                }
                else
                {
                    rctd = tchd.Bounds;
                }

                Point drgdImgLoc = new Point(rctd.Left - rct.Left + rctd.Width, rctd.Top - rct.Top);

                TXTextControl.Image img = new TXTextControl.Image()
                {
                    FileName = _fileDragDropHandler.FileName
                };

                TxImageHelper.Add(img, ref _textControl, _rtfEditorOptions.bAutoEmbedImages, drgdImgLoc, para.Start);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion


        #region Context Name for an object

        private void AddNameContextMenuItems(ContextMenuStrip contextMenuStrip)
        {
            contextMenuStrip.Items.Add(new ToolStripSeparator());
            contextMenuStrip.Items.Add(GetTranslation(Resources.strObjectName), (System.Drawing.Image)GetEmbeddedBitmap("Small_32bit.objectname"), new EventHandler(SetObjectName));
        }
        #endregion

        #region Drop down context menu opening

        private void ItmMenu_DropDownOpening(object sender, EventArgs e)
        {
            var itmMenu = sender as ToolStripMenuItem;
            if (itmMenu == null)
                return;

            itmMenu.DropDownItems.Clear();
        }

        private void Itm_Click(object sender, EventArgs e)
        {

        }
        #endregion


        private void SetObjectName(object sender, EventArgs e)
        {
            SetObjectName(_objSel);
        }

        private void SetObjectName(FrameBase obj)
        {
            if (obj == null)
                return;

            string txtName = obj.Name;
            if (InputBoxDialog.ShowInputBox("Object Name", ref txtName, this, true))
            {
                obj.Name = txtName;
            }
        }


        #endregion

        #region Utility Classes

        private class ShapeStyle
        {
            public ShapeStyle(Color colBrd, Color colFill)
            {
                BorderColor = colBrd;
                FillColor = colFill;
            }

            public Color BorderColor { get; private set; }
            public Color FillColor { get; private set; }
        }

        internal struct FontControlState
        {
            public string Family;
            public decimal Size;
            public FontProperties Bold;
            public FontProperties Italic;
            public FontUnderline Underline;
            public FontProperties Strikethrough;
            public FontVerticalPosition VerticalPositioning;
            public Color BackgroundColor;
            public Color ForegroundColor;

            public void CopyValues(RibbonFontControl fntCntrl)
            {
                this.Family = fntCntrl.Family;
                this.Size = fntCntrl.Size;
                this.Bold = fntCntrl.Bold;
                this.Italic = fntCntrl.Italic;
                this.Underline = fntCntrl.Underline;
                this.Strikethrough = fntCntrl.Strikethrough;
                this.VerticalPositioning = fntCntrl.VerticalPositioning;
                this.BackgroundColor = fntCntrl.BackgroundColor;
                this.ForegroundColor = fntCntrl.ForegroundColor;
            }

            [Flags]
            public enum Difference : ushort
            {
                None = 0x0000,
                Family = 0x0001,
                Size = 0x0002,
                Bold = 0x0004,
                Italic = 0x0008,
                Underline = 0x0010,
                Strikethrough = 0x0020,
                VerticalPositioning = 0x0040,
                BackgroundColor = 0x0080,
                ForegroundColor = 0x0100
            }

            public Difference CompareTo(RibbonFontControl fntCntrl)
            {
                Difference diff = Difference.None;

                if (fntCntrl.Family != this.Family)
                    diff |= Difference.Family;

                if (fntCntrl.Size != this.Size)
                    diff |= Difference.Size;

                if (fntCntrl.Bold != this.Bold)
                    diff |= Difference.Bold;

                if (fntCntrl.Italic != this.Italic)
                    diff |= Difference.Italic;

                if (fntCntrl.Underline != this.Underline)
                    diff |= Difference.Underline;

                if (fntCntrl.Strikethrough != this.Strikethrough)
                    diff |= Difference.Strikethrough;

                if (fntCntrl.VerticalPositioning != this.VerticalPositioning)
                    diff |= Difference.VerticalPositioning;

                if (fntCntrl.BackgroundColor.ToArgb() != this.BackgroundColor.ToArgb())
                    diff |= Difference.BackgroundColor;

                if (fntCntrl.ForegroundColor.ToArgb() != this.ForegroundColor.ToArgb())
                    diff |= Difference.ForegroundColor;

                return diff;
            }
        }

        #endregion
    }
}
