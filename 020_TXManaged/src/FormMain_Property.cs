/*
 * Partial FormMain members that connect the TX Text Control editor to a host program: they keep
 * window placement in user settings, wire the editor's InputFormat and header/footer events, and
 * expose Tx-prefixed methods through which a caller loads content (RTF, HTML or plain text),
 * inserts text at the caret and exports to strings or files. Options passed to SetOptions are kept
 * in _rtfEditorOptions, and an optional "WxH" page size parsed there is applied later by
 * SetDefaultPageSize. A privilege dictionary from SetPrivilegesFromPit is applied to ribbon
 * controls by LoadPitPrivileges, which also disables editing commands while EditMode is ReadOnly.
 * Host callbacks are public events that CleanEvents resets.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using TXTextControl;
using TXTextControl.DataVisualization;
using TXTextControl.DocumentServer.PDF;
using TXTextControl.DocumentServer.Spell;
using TXTextControl.Windows.Forms;

using RibbonLib;
using RibbonLib.Controls;
using RibbonLib.Interop;

using TXManaged.Properties;

namespace TXManaged
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Restores size, position and window state from user settings. StartPosition must be
        /// Manual, or Windows would ignore the restored Location.
        /// </summary>
        private void LoadAppSettings()
        {
            //Location and size and window-state.
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            try
            {
                // Size and Location are assigned before WindowState, so a window restored as
                // maximized still has the saved normal bounds to return to.
                this.Size = TXManaged.Properties.Settings.Default.LastWindowSize;
                this.Location = TXManaged.Properties.Settings.Default.LastWindowPos;
                this.WindowState = TXManaged.Properties.Settings.Default.LastWindowState;
            }
            catch (System.Exception)
            {
                // If any assignment above threw, the values restored so far are overwritten here,
                // so the window ends in one default state: 950x800, at 50,50, Normal.
                this.Size = new System.Drawing.Size(950, 800);
                this.Location = new System.Drawing.Point(50, 50);
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Writes window placement back to user settings. Any exception, including one from Save,
        /// is swallowed, so a settings failure never stops the caller.
        /// </summary>
        private void SaveAppSettings()
        {
            //Location and size and window-state.
            try
            {
                // In Normal state the live bounds are the ones to restore. When maximized or
                // minimized, Left/Top/Width/Height describe that state, so RestoreBounds supplies
                // the normal rectangle instead.
                if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
                {
                    TXManaged.Properties.Settings.Default.LastWindowPos = new System.Drawing.Point(Left, Top);
                    TXManaged.Properties.Settings.Default.LastWindowSize = new System.Drawing.Size(Width, Height);
                }
                else
                {
                    TXManaged.Properties.Settings.Default.LastWindowPos = new System.Drawing.Point(RestoreBounds.Left, RestoreBounds.Top);
                    TXManaged.Properties.Settings.Default.LastWindowSize = new System.Drawing.Size(RestoreBounds.Width, RestoreBounds.Height);
                }

                // Minimized is stored as Normal so the next start does not open as a taskbar icon;
                // Maximized is kept.
                TXManaged.Properties.Settings.Default.LastWindowState = this.WindowState == System.Windows.Forms.FormWindowState.Minimized ? System.Windows.Forms.FormWindowState.Normal : this.WindowState;
                TXManaged.Properties.Settings.Default.Save();
            }
            catch (System.Exception)
            {}
        }

        /// <summary>
        /// Attaches handlers to all TXTextControl events used in this form.
        /// </summary>
        private void AttachTextControlEvents()
        {
            // Each subscription uses +=, so this method must run once per control instance or
            // every handler would fire twice.
            _textControl.InputFormat.BoldChanged += new EventHandler(InputFormat_BoldChanged);
            _textControl.InputFormat.FontFamilyChanged += new System.EventHandler(InputFormat_FontFamilyChanged);
            _textControl.InputFormat.FontSizeChanged += new System.EventHandler(InputFormat_FontSizeChanged);
            _textControl.InputFormat.ItalicChanged += new EventHandler(InputFormat_ItalicChanged);
            _textControl.InputFormat.StrikeoutChanged += new EventHandler(InputFormat_StrikeoutChanged);
            _textControl.InputFormat.SubscriptChanged += new EventHandler(InputFormat_SubscriptChanged);
            _textControl.InputFormat.SuperscriptChanged += new EventHandler(InputFormat_SuperscriptChanged);
            _textControl.InputFormat.TextBackColorChanged += new EventHandler(InputFormat_TextBackColorChanged);
            _textControl.InputFormat.TextColorChanged += new EventHandler(InputFormat_TextColorChanged);
            _textControl.InputFormat.UnderlineChanged += new EventHandler(InputFormat_UnderlineChanged);

            // Frame-line events report changes to the borders at the current input position.
            _textControl.InputFormat.AllFrameLinesChanged += new EventHandler(InputFormat_AllFrameLinesChanged);
            _textControl.InputFormat.BottomFrameLineChanged += new EventHandler(InputFormat_BottomFrameLineChanged);
            _textControl.InputFormat.BoxFrameChanged += new EventHandler(InputFormat_BoxFrameChanged);

            _textControl.InputFormat.BulletCharacterChanged += new EventHandler(InputFormat_BulletCharacterChanged);
            _textControl.InputFormat.BulletedListChanged += new EventHandler(InputFormat_BulletedListChanged);
            _textControl.InputFormat.CenteredChanged += new EventHandler(InputFormat_CenteredChanged);

            _textControl.InputFormat.InnerHorizontalFrameLinesChanged += new EventHandler(InputFormat_InnerHorizontalFrameLinesChanged);
            _textControl.InputFormat.InnerVerticalFrameLinesChanged += new EventHandler(InputFormat_InnerVerticalFrameLinesChanged);
            _textControl.InputFormat.JustifiedChanged += new EventHandler(InputFormat_JustifiedChanged);

            _textControl.InputFormat.LeftAlignedChanged += new EventHandler(InputFormat_LeftAlignedChanged);
            _textControl.InputFormat.LeftFrameLineChanged += new EventHandler(InputFormat_LeftFrameLineChanged);
            _textControl.InputFormat.LineSpacingChanged += new EventHandler(InputFormat_LineSpacingChanged);

            _textControl.InputFormat.NumberedListChanged += new EventHandler(InputFormat_NumberedListChanged);
            _textControl.InputFormat.NumberedListFormatChanged += new EventHandler(InputFormat_NumberedListFormatChanged);

            _textControl.InputFormat.RightAlignedChanged += new EventHandler(InputFormat_RightAlignedChanged);
            _textControl.InputFormat.RightFrameLineChanged += new EventHandler(InputFormat_RightFrameLineChanged);

            _textControl.InputFormat.StructuredListChanged += new EventHandler(InputFormat_StructuredListChanged);
            _textControl.InputFormat.StructuredListFormatChanged += new EventHandler(InputFormat_StructuredListFormatChanged);

            _textControl.InputFormat.TopFrameLineChanged += new EventHandler(InputFormat_TopFrameLineChanged);

            _textControl.InputFormat.StyleNameChanged += new EventHandler(InputFormat_StyleNameChanged);

            // GotFocus and the header/footer pair report when the control gains focus and when
            // editing moves into or out of a header or footer.
            _textControl.GotFocus += new EventHandler(TextControl_GotFocus);

            _textControl.HeaderFooterActivated += new HeaderFooterEventHandler(TextControl_HeaderFooterActivated);
            _textControl.HeaderFooterDeactivated += new HeaderFooterEventHandler(TextControl_HeaderFooterDeactivated);
        }

        /// <summary>
        /// Updates the visibility of the contextual ribbon groups.
        /// Ensure to call this method on every change in TXTextControl.SelectedObject.
        /// </summary>
        private void UpdateCurrentObject(FrameBase frame = null)
        {
            // GetSelectedObject runs first with the same optional frame; the contextual tab groups
            // are refreshed after it.
            GetSelectedObject(frame);
            UpdateContextualTabs(frame);
        }

        /// <summary>
        /// Updates the visibility of the contexual tabs. Should be called on each change in TextControl.SelectedObject.
        /// </summary>
        private void UpdateContextualTabs(FrameBase frame = null)
        {
            UpdateContextualObjectTabGroup();
            UpdateContextualTableTabGroup();
            // The frame is cast with as, so a frame that is not a DrawingFrame, or no frame at
            // all, reaches the shape group update as null.
            UpdateContextualShapeTabGroup(frame as DrawingFrame);
        }

        /// <summary>
        /// Shows the RTF-Editor AboutBox.
        /// </summary>
        public void About()
        {
            AboutBox.Show(this);
        }

        /// <summary>
        /// Update the styles gallery to reflect the available styles.
        /// </summary>
        private void FormattingStyleListChanged()
        {
            // The gallery is rebuilt from scratch: clearing first stops removed styles from
            // staying listed, and every style goes into category 1.
            IUICollection spltStylesCollection = _spltBtnGlryStyles.ItemsSource;
            spltStylesCollection.Clear();

            foreach (string sStyle in this._textControl.InputFormat.StyleNames)
            {
                spltStylesCollection.Add(new GalleryItemPropertySet()
                {
                    Label = sStyle,
                    CategoryID = 1
                });
            }
        }

        /// <summary>
        /// Enables or disables the buttons that are critical in merge preview.
        /// </summary>
        private void EnableMergePreviewCriticalButtons(bool bEnable)
        {
            // LoadPitPrivileges also sets the save and print controls, so whichever of the two
            // methods runs last decides their state.
            _btnNew.Enabled = bEnable;
            _btnOpen.Enabled = bEnable;
            _btnSave.Enabled = bEnable;

            _spltBtnGlrySaveAs.Enabled = bEnable;

            _btnPrint.Enabled = bEnable;
            _spltBtnGlryPrint.Enabled = bEnable;
        }

        /// <summary>
        /// Host callbacks that CleanEvents resets to null. The attribute-dialog and
        /// content-on-close events are raised only when a handler is attached.
        /// </summary>
        public event DelegateEvtSelectAttributeDialog EvtSelectAttributeDialog;
        public event DelegateEvtGetContentOnClose EvtGetContentOnClose;
        public event DelegateEvtSelectStandardFontDialog EvtSelectStandardFontDialog;

        /// <summary>
        /// Shows the main window and returns after the form was closed.
        /// </summary>
        /// <param name="csRtf">The content of the editor as rtf string.</param>
        public void TxShowDialog(string csRtf)
        {
            // The RTF is only stored in _csRtf here. ShowDialog blocks until the form closes; the
            // form is then closed, disposed and a full garbage collection is forced, so the
            // instance must not be used after this call.
            _csRtf = csRtf;
            ShowDialog();

            // close dialog
            Close();
            // free dialog
            Dispose(true);
            // free memory
            GC.Collect();
        }

        /// <summary>
        /// Creates the ribbon items and releases the dialog afterwards.
        /// </summary>
        public void PrepareDialog()
        {
            // Builds the ribbon items, then closes and disposes the form the same way TxShowDialog
            // does, so this instance cannot be shown afterwards.
            CreateRibbonItems();

            // close dialog
            Close();
            // free dialog
            Dispose(true);
            // free memory
            GC.Collect();
        }

        public void TxInsertTextOnCaret( string text )
        {
            // Delegates to SetTextOnCurrentPosition, so null, empty or whitespace-only text is
            // ignored.
            SetTextOnCurrentPosition( text );
        }

        public void TxSetMaxContentLen( int nMaxLen )
        {
            _iMaxContentLen = nMaxLen;
        }

        public void TxSetReadOnly( bool bReadOnly )
        {
            // Disables the whole control. This differs from TxSetEnabled, which switches EditMode;
            // only EditMode.ReadOnly makes LoadPitPrivileges disable the editing buttons.
            _textControl.Enabled = !bReadOnly;
        }

        public void TxSetTitle( string title )
        {
            this.Text = title;
        }

        public void TxSetIcon()
        {
            // Reads the icon from the options stored by SetOptions, so SetOptions has to be called
            // first.
            this.Icon = _rtfEditorOptions.icon;
        }

        public void TxSetContent( string csRtf )
        {
            try
            {
                // Tries RTF first, with application fields read in MS Word format. If that load
                // throws, the same string is loaded as plain text, so the content still appears.
                LoadSettings loadSettings = new LoadSettings();
                loadSettings.ApplicationFieldFormat = ApplicationFieldFormat.MSWord;
                _textControl.Load(csRtf, StringStreamType.RichTextFormat, loadSettings);
            }
            catch (Exception)
            {
                _textControl.Load( csRtf, StringStreamType.PlainText );
            }
        }

        public void TxSetHtmlContent(string csHtml)
        {
            // Unlike TxSetContent there is no fallback, so an exception from the HTML load reaches
            // the caller.
            _textControl.Load(csHtml, StringStreamType.HTMLFormat);
        }

        public string TxGetContent()
        {
            string sRet = "";

            try
            {
                // On failure the method shows an error box and returns the initial empty string
                // instead of throwing.
                this._textControl.Save(out sRet, StringStreamType.RichTextFormat);
            }
            catch (System.Exception ex)
            {
                // If the translation lookup yields an empty caption, a fixed English caption is
                // used.
                string sCaption = GetTranslation("«i7.4.199»Fehler beim Speichern und Schließen des Dokuments");
                if (sCaption.Equals(""))
                {
                    sCaption = "Error when saving document";
                }
                MessageBox.Show(ex.Message, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return sRet;
        }

        public void TxSetEnabled( bool bReadOnly )
        {
            // True sets EditMode.ReadOnly and false sets EditMode.Edit. LoadPitPrivileges reads
            // EditMode when it runs, so this must be called before it for the editing buttons to
            // be disabled.
            if (bReadOnly == true)
            {
                this._textControl.EditMode = EditMode.ReadOnly;
            }
            else
            {
                this._textControl.EditMode = EditMode.Edit;
            }
        }

        public string TxRtfToAnsiString()
        {
            string sRet = "";
            // Saves the document as plain text; exceptions from Save are not caught here.
            _textControl.Save(out sRet, StringStreamType.PlainText);
            return sRet;
        }

        public void TxRtfToDocXFile( string csFilePath)
        {
            // FileMode.Create overwrites an existing file. The using block closes the stream even
            // if Save throws, which can leave a partly written file.
            using (FileStream fs = new FileStream(csFilePath, FileMode.Create))
            {
                _textControl.Save(fs, StreamType.WordprocessingML);
            }
        }

        public void TxRtfToDocFile(string csFilePath)
        {
            using (FileStream fs = new FileStream(csFilePath, FileMode.Create))
            {
                // The file is written in RTF format; its extension comes only from csFilePath.
                _textControl.Save(fs, StreamType.RichTextFormat);
            }
        }

        public void TxRtfToHtmlFile(string csFilePath)
        {
            using (FileStream fs = new FileStream(csFilePath, FileMode.Create))
            {
                _textControl.Save(fs, StreamType.HTMLFormat);
            }
        }

        public void TxRtfToPdfFile(string csFilePath)
        {
            using (FileStream fs = new FileStream(csFilePath, FileMode.Create))
            {
                // Writes the document as PDF through the same overwrite-and-close pattern as the
                // other file exports.
                _textControl.Save(fs, StreamType.AdobePDF);
            }
        }

        public void TxRtfToTxtFile(string csFilePath)
        {
            using (FileStream fs = new FileStream(csFilePath, FileMode.Create))
            {
                _textControl.Save(fs, StreamType.PlainText);
            }
        }

        public string TxConvertToHtmlString()
        {
            string sRet = "";
            // Unlike TxGetContent, exceptions from this HTML save are not caught.
            _textControl.Save(out sRet, StringStreamType.HTMLFormat);
            return sRet;
        }

        /// <summary>
        /// Appends the content of the rtf string to the rtf editor at the cursor position.
        /// </summary>
        /// <param name="csRtf">RTF string with content.</param>
        public void TxRtfAppend(String csRtf)
        {
            try
            {
                // Loading into Selection replaces selected text, or inserts at the caret when
                // nothing is selected. Any exception is swallowed, so RTF that fails to load
                // produces no message.
                _textControl.Selection.Load(csRtf, StringStreamType.RichTextFormat);
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Parses a "WxH" size into _rtfEditorOptions.pageSize. For example, " 1200 x 800 " finds x
        /// at index 5; int.TryParse accepts the surrounding whitespace, giving width 1200 and
        /// height 800.
        /// </summary>
        private void TryParsePageSize(string sPageSize)
        {
            if (!string.IsNullOrWhiteSpace(sPageSize))
            {
                //Only accept positive integer values for size definition for xxx x yyy
                // Must include 'x' where 'xxx' and 'yyy' represent Width and Height and white spaces are irrelevant.
                int iSeparatorPos = sPageSize.IndexOf("x", StringComparison.CurrentCultureIgnoreCase);
                // A result below 1 means there is no separator (-1) or it is the first character
                // (0), as in "x800". The match ignores case, so "X" also works.
                if (iSeparatorPos < 1)
                {//f.e., xxx x
                    return;
                }

                int iPageWidth;
                if (!int.TryParse(sPageSize.Substring(0, iSeparatorPos), out iPageWidth))
                {
                    return;
                }
                int iPageHeight;
                // The height substring is everything after the separator. For "1200x" it is empty,
                // TryParse fails, and the method returns with the options unchanged.
                if (!int.TryParse(sPageSize.Substring(iSeparatorPos + 1, sPageSize.Length - iSeparatorPos - 1), out iPageHeight))
                {
                    return;
                }

                // The numbers are stored as point values for SetDefaultPageSize. The editor's
                // PageUnit is put back afterwards, and the page itself is not changed here.
                MeasuringUnit measuringUnitBeforeChange = _textControl.PageUnit;
                //If page width and height are given, we prefere those over the page size specified.
                _textControl.PageUnit = MeasuringUnit.Point;
                // A new PageSize replaces any size that came with the options, so a valid string
                // takes precedence.
                _rtfEditorOptions.pageSize = new PageSize();
                _rtfEditorOptions.pageSize.Width = (double)iPageWidth;
                _rtfEditorOptions.pageSize.Height = (double)iPageHeight;

                _textControl.PageUnit = measuringUnitBeforeChange;
            }
        }

        private void SetDefaultPageSize()
        {
            // A null pageSize means no size was configured, and the editor's page is left as it
            // is.
            if (_rtfEditorOptions.pageSize != null)
            {
                // PageSize is assigned while PageUnit is Point, so stored values such as 600 and
                // 800 are taken as points. The previous unit is then restored so later code sees
                // its usual unit.
                MeasuringUnit measuringUnitBeforeChange = _textControl.PageUnit;
                _textControl.PageUnit = MeasuringUnit.Point;

                _textControl.PageSize = new PageSize(_rtfEditorOptions.pageSize.Width, _rtfEditorOptions.pageSize.Height);

                _textControl.PageUnit = measuringUnitBeforeChange;
            }
        }

        public void SetCulture(string sCurrentCulture)
        {
            // Sets both the formatting culture and the UI resource culture of the calling thread.
            // An unknown culture name makes the CultureInfo constructor throw.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(sCurrentCulture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sCurrentCulture);
        }

        public void SetOptions(RTF_EDITOR_OPTIONS options)
        {
            // The options are stored first because TryParsePageSize writes its result into
            // _rtfEditorOptions.pageSize.
            _rtfEditorOptions = options;
            TryParsePageSize(options.sPageSize);
        }

        public RTF_EDITOR_OPTIONS GetRtfEditorOptions()
        {
            // Includes any pageSize set by parsing in SetOptions.
            return _rtfEditorOptions;
        }

        public void SetPrivilegesFromPit(System.Collections.Generic.Dictionary<PRIVILEGENAME, PRIVILEGE> dictPrivileges)
        {
            // Only stores the dictionary; the privileges take effect when LoadPitPrivileges runs.
            _dictPrivileges = dictPrivileges;
        }

        public void ShowAttributDialog()
        {
            if (EvtSelectAttributeDialog != null)
            {
                EvtSelectAttributeDialog();
            }
        }

        /// <summary>
        /// applies the sdk pit privileges to the editor
        /// </summary>
        private void LoadPitPrivileges()
        {
            // A null or empty dictionary leaves every control as it is, and skips the read-only
            // disabling below as well.
            if ((_dictPrivileges == null) || (_dictPrivileges.Count == 0))
            {
                return;
            }

            // TryGetValue overwrites this initial value. A missing key, or any value other than
            // eAllowed, disables both print controls.
            PRIVILEGE privilege = PRIVILEGE.eLocked;

            if (
                (_dictPrivileges.TryGetValue(PRIVILEGENAME.PRINT_RTF, out privilege))
                &&
                (privilege.Equals(PRIVILEGE.eAllowed))
               )
            {
                _btnPrint.Enabled = true;
                _spltBtnGlryPrint.Enabled = true;
            }
            else
            {
                _btnPrint.Enabled = false;
                _spltBtnGlryPrint.Enabled = false;
            }

            // Reset before the second lookup; the same rule applies to save and save-as.
            privilege = PRIVILEGE.eLocked;
            if ((_dictPrivileges.TryGetValue(PRIVILEGENAME.SAVE_RTF, out privilege)) && (privilege.Equals(PRIVILEGE.eAllowed)))
            {
                _btnSave.Enabled = true;
                _spltBtnGlrySaveAs.Enabled = true;
            }
            else
            {
                _btnSave.Enabled = false;
                _spltBtnGlrySaveAs.Enabled = false;
            }

            //Everyting else we need to handle based on EditMode.ReadOnly!!!
            if (_textControl.EditMode == EditMode.ReadOnly)
            {
                // This branch only disables. When EditMode is Edit, these controls keep whatever
                // state they already had.
                _btnOpen.Enabled = false;
                _btnNew.Enabled = false;
                _btnInsertTable.Enabled = false;
                _drpDnGlrySymbol.Enabled = false;

                _btnBlankPage.Enabled = false;
                _btnPageBreak.Enabled = false;
                _btnInsertImage.Enabled = false;

                _drpDnGlryHyperlink.Enabled = false;
                _btnInsertHyperlink.Enabled = false;
                _btnEditHyperlink.Enabled = false;

                _btnBookmark.Enabled = false;
                _btnInsertBookmark.Enabled = false;
                _btnEditBookmark.Enabled = false;
                _btnDeleteBookmark.Enabled = false;
                _tglBtnShowBookmarkMarkers.Enabled = false;

                _btnHeader.Enabled = false;
                _btnEditHeader.Enabled = false;
                _btnRemoveHeader.Enabled = false;
                _btnFooter.Enabled = false;
                _btnEditFooter.Enabled = false;
                _btnRemoveFooter.Enabled = false;

                _btnTextFrame.Enabled = false;
                _btnInsertTextFrame.Enabled = false;
                _tglBtnShowTextFrameMarkerLines.Enabled = false;
                _btnInsertFile.Enabled = false;

                _btnPageNum.Enabled = false;
                _btnPgNumInsert.Enabled = false;
                _btnPgNumRemove.Enabled = false;
                _chkBtnPgNumTotalPages.Enabled = false;

                _btnInsertImagePlaceholder.Enabled = false;
                _drpDnGlryShapes.Enabled = false;
                _btnInsertDrawingCanvas.Enabled = false;
                _tglBtnDrawingMarkerLines.Enabled = false;

                _btnMoreSymbols.Enabled = false;
                _btnInsertToc.Enabled = false;
                _btnMarginsPaper.Enabled = false;
                _btnOrientation.Enabled = false;

                _btnPortrait.Enabled = false;
                _btnLandscape.Enabled = false;

                _btnOneColumn.Enabled = false;
                _btnTwoColumns.Enabled = false;

                _btnColumns.Enabled = false;
                _btnThreeColumns.Enabled = false;

                _btnMoreColumns.Enabled = false;
                _drpDwnGlryBreaks.Enabled = false;
                _btnPageBorders.Enabled = false;

                _btnReplace.Enabled = false;

                _btnFmtBullets.Enabled = false;
                _btnFmtNumbering.Enabled = false;
                _btnFmtStructured.Enabled = false;
                _btnIndIncr.Enabled = false;
                _btnIndDecr.Enabled = false;
                _btnTabPos.Enabled = false;

                _spltBtnGlryStyles.Enabled = false;
                _btnManageStyles.Enabled = false;
                _spltBtnGlryUL.Enabled = false;
                _spltBtnGlryOL.Enabled = false;
                _spltBtnGlryMultilvl.Enabled = false;
                _tglBtnCntrlChar.Enabled = false;
                _btnParFormat.Enabled = false;
                _fntCntrl.Enabled = false;

                // The indexes are fixed: four alignment buttons, six line-spacing boxes, eight
                // border toggles and two text-direction toggles. A shorter collection would throw
                // at the missing index.
                _tglBtnsHorAlign[0].Enabled = false;
                _tglBtnsHorAlign[1].Enabled = false;
                _tglBtnsHorAlign[2].Enabled = false;
                _tglBtnsHorAlign[3].Enabled = false;

                _chkBoxesLineSpace[0].Enabled = false;
                _chkBoxesLineSpace[1].Enabled = false;
                _chkBoxesLineSpace[2].Enabled = false;
                _chkBoxesLineSpace[3].Enabled = false;
                _chkBoxesLineSpace[4].Enabled = false;
                _chkBoxesLineSpace[5].Enabled = false;

                _tglBtnsBorder[0].Enabled = false;
                _tglBtnsBorder[1].Enabled = false;
                _tglBtnsBorder[2].Enabled = false;
                _tglBtnsBorder[3].Enabled = false;
                _tglBtnsBorder[4].Enabled = false;
                _tglBtnsBorder[5].Enabled = false;
                _tglBtnsBorder[6].Enabled = false;
                _tglBtnsBorder[7].Enabled = false;

                _tglBtnsTextDir[0].Enabled = false;
                _tglBtnsTextDir[1].Enabled = false;

                _tglBtnFormLayout.Enabled = false;
            }
        }

        private void SendContentOnClose()
        {
            // TxGetContent runs only when a handler is attached, so a save error box can appear
            // only then, and the handler then receives an empty string.
            if (EvtGetContentOnClose != null)
            {
                EvtGetContentOnClose(TxGetContent());
            }
        }

        private void insertAttributeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAttributDialog();
        }

        /// <summary>
        /// Inserts a text Field into the RTF-Editor at the current Position.
        /// </summary>
        /// <param name="text">The text to set where the cursor is placed.</param>
        private void SetTextOnCurrentPosition(string text)
        {
            // Null, empty or whitespace-only text is ignored, so no empty field is created.
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // When a new field can be added at the input position, the text becomes a new
            // TextField. Otherwise it is spliced into the field that GetItem returns.
            if (_textControl.TextFields.CanAdd)
            {
                _textControl.TextFields.Add(new TextField(text));
            }
            else
            {
                InsertTextInField(_textControl.TextFields.GetItem(), text);
            }

            // The caret moves forward by the inserted length so further typing follows the new
            // text. For example, a caret at 10 with "abc" ends at 13.
            _textControl.InputPosition = new InputPosition(_textControl.InputPosition.TextPosition +
                                                                    text.Length);
        }


        /// <summary>
        /// Inserts the given text on cursor position into the given field.
        /// </summary>
        /// <param name="field">The field to insert the text into.</param>
        /// <param name="text">The text to insert into the field.</param>
        private void InsertTextInField(TextField field, string text)
        {
            // The field-relative offset is the caret position minus field.Start plus one. For
            // example, Start 5 and caret 7 give 3, so the text goes after the third character.
            // String.Insert throws if the offset is past the field text length.
            int pos = _textControl.InputPosition.TextPosition - field.Start + 1;
            string fieldtext = field.Text;
            fieldtext = fieldtext.Insert(pos, text);
            field.Text = fieldtext;
        }

        /// <summary>
        /// Translates all Items in a ToolStripItemCollection.
        /// </summary>
        /// <param name="itemCollection">The Collection of ToolStripMenuItems to translate.</param>
        private void TranslateContextMenuItemsFromCollection(ToolStripItemCollection itemCollection)
        {
            // Each item's Text is replaced by its translation. Menu items with drop-downs recurse
            // into their children, so menus nested to any depth are translated; other item types
            // are translated but not descended into.
            ToolStripMenuItem menuItem = new ToolStripMenuItem();

            //Iterate over all ToolStripItems. If item contains DropDownItems, call this method again.
            foreach (ToolStripItem item in itemCollection)
            {
                item.Text = GetTranslation(item.Text);

                if (item is ToolStripMenuItem)
                {
                    menuItem = item as ToolStripMenuItem;
                    if (menuItem.HasDropDownItems)
                    {
                        TranslateContextMenuItemsFromCollection(menuItem.DropDown.Items);
                    }
                }
            }
        }

        private void CleanEvents()
        {
            // Clearing the event fields drops every subscriber at once, releasing the form's
            // delegate references to the host's handler targets.
            EvtSelectStandardFontDialog = null;
            EvtSelectAttributeDialog = null;
            EvtGetContentOnClose = null;
            EvtTranslateDialog = null;
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on explicit disposal;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
