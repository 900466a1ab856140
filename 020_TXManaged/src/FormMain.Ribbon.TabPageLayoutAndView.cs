namespace TXManaged {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
#if EXTENDED
    using System.Drawing.Text;
#endif
    using System.Management;
    using System.Reflection;
    using System.Windows.Forms;

    using RibbonLib;
    using RibbonLib.Interop;
    using RibbonLib.Controls;
    using RibbonLib.Controls.Events;
    using TXManaged.ConstDefinitions;
    using TXTextControl;
    using TXTextControl.DataVisualization;
    using TXTextControl.Windows.Forms.TextControlForms;
    using Font = System.Drawing.Font;

    public partial class FormMain : Form {

        void BtnsGalleryBreak_ExecuteEvent(object sender, ExecuteEventArgs e) {
            RibbonButton btn = sender as RibbonButton;
            if (null == btn) { return; }

            switch ((BreakTypeButtonCommand)btn.CommandID) {
            case BreakTypeButtonCommand.cmdBtnBreakPage:
                InsertBreak(BreakType.Page);
                break;

            case BreakTypeButtonCommand.cmdBtnBreakColumn:
                InsertBreak(BreakType.Column);
                break;

            case BreakTypeButtonCommand.cmdBtnBreakTextWrap:
                InsertBreak(BreakType.NextLine);
                break;

            case BreakTypeButtonCommand.cmdBtnBreakNextPage:
                InsertBreak(BreakType.SectionNextPage);
                break;

            case BreakTypeButtonCommand.cmdBtnBreakContinuous:
                InsertBreak(BreakType.SectionContinuous);
                break;
            }
        }

        void BtnPageBorders_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                if (_textControl.SectionFormatDialog(3) == DialogResult.OK)
                    _fileHandler.DocumentDirty = true;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void BtnMoreColumns_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                if (_textControl.SectionFormatDialog(2) == DialogResult.OK)
                    _fileHandler.DocumentDirty = true;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void BtnThreeColumns_ExecuteEvent(object sender, ExecuteEventArgs e) {
            SetColumnCount(3);
        }

        void BtnTwoColumns_ExecuteEvent(object sender, ExecuteEventArgs e) {
            SetColumnCount(2);
        }

        void BtnOneColumn_ExecuteEvent(object sender, ExecuteEventArgs e) {
            SetColumnCount(1);
        }

        void BtnLandscape_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                _textControl.Selection.SectionFormat.Landscape = true;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void BtnPortrait_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                _textControl.Selection.SectionFormat.Landscape = false;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void BtnMarginsPaper_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                if (_textControl.SectionFormatDialog(0) == System.Windows.Forms.DialogResult.OK)
                    _fileHandler.DocumentDirty = true;
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message, ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void CreateRibbonItems_TabPageLayout() {
            /// tab page layout
            _tabPageLayout = new RibbonTab(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdTabPageLayout) {
                Label = GetTranslation("«i7.4.0»Seitenlayout"),
                TooltipTitle = string.Empty
            };

            /// group: page setup
            _grpPageSetup = new RibbonGroup(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdGrpPageSetup) {
                Label = GetTranslation("«i7.4.0»Seite einrichten"),
                TooltipTitle = string.Empty
            };

            _btnMarginsPaper = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnMarginsPaper) {
                Label = GetTranslation("«i7.4.0»Ränder / Papier"),
                TooltipTitle = GetTranslation("«i7.4.0»Ränder und Papier"),
                TooltipDescription = GetTranslation("«i7.4.0»Auswahl der Seitenränder und / oder Seitengrößen des gesamten Dokuments bzw. des aktuellen Abschnitts, Ändern der Spalteneinstellungen oder Kopf- und Fußzeilen zum Dokument hinzufügen. ")
            };
            _btnOrientation = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdDrpDnBtnPageOrientation) {
                Label = GetTranslation("«i7.4.0»Ausrichtung"),
                TooltipTitle = GetTranslation("«i7.4.0»Seitenausrichtung"),
                TooltipDescription = GetTranslation("«i7.4.0»Die Seitenausrichtung der aktuellen Sektion ändern.")
            };
            _btnPortrait = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnPortrait) {
                Label = GetTranslation("«i7.4.0»Hochformat"),
                TooltipTitle = string.Empty,
                LabelDescription = GetTranslation("«i7.4.0»Die Seitenausrichtung auf Hochformat ändern.")
            };
            _btnLandscape = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnLandscape) {
                Label = GetTranslation("«i7.4.0»Querformat"),
                LabelDescription = GetTranslation("«i7.4.0»Die Seitenausrichtung auf Querformat ändern."),
                TooltipTitle = string.Empty
            };

            _btnColumns = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnColumns) {
                Label = GetTranslation("«i7.4.0»Spalten"),
                TooltipTitle = string.Empty
            };
            _btnOneColumn = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnOneColumn) {
                Label = GetTranslation("«i7.4.0»Eins"),
                LabelDescription = GetTranslation("«i7.4.0»Eine Spalte.")
            };
            _btnTwoColumns = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnTwoColumns) {
                Label = GetTranslation("«i7.4.0»Zwei"),
                LabelDescription = GetTranslation("«i7.4.0»Zwei Spalten.")
            };
            _btnThreeColumns = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnThreeColumns) {
                Label = GetTranslation("«i7.4.0»Drei"),
                LabelDescription = GetTranslation("«i7.4.0»Drei Spalten.")
            };
            _btnMoreColumns = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnMoreColumns) {
                Label = GetTranslation("«i7.4.0»Mehr Spalten..."),
                LabelDescription = GetTranslation("«i7.4.0»Öffnet die Registerkarte 'Spalten' im Dialogfenster 'Seite einrichten'.")
            };

            _drpDwnGlryBreaks = new RibbonDropDownGallery(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdDrpDnGlryBreaks) {
                Label = GetTranslation("«i7.4.0»Umbrüche"),
                TooltipTitle = GetTranslation("«i7.4.0»Seiten- und Abschnittsumbrüche einfügen"),
                TooltipDescription = GetTranslation("«i7.4.0»Seiten-, Abschnitts- oder Spaltenumbrüche im Dokument einfügen.")
            };

            _btnPageBorders = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabPageLayout.cmdBtnPageBorders) {
                Label = GetTranslation("«i7.4.0»Seitenränder"),
                TooltipTitle = GetTranslation("«i7.4.0»Seitenränder"),
                TooltipDescription = GetTranslation("«i7.4.0»Hinzufügen oder Ändern von Seitenrändern.")
            };

        }

        private void AttachRibbonEvents_TabPageLayout() {
            _btnMarginsPaper.ExecuteEvent += BtnMarginsPaper_ExecuteEvent;
            _btnPortrait.ExecuteEvent += BtnPortrait_ExecuteEvent;
            _btnLandscape.ExecuteEvent += BtnLandscape_ExecuteEvent;
            _btnOneColumn.ExecuteEvent += BtnOneColumn_ExecuteEvent;
            _btnTwoColumns.ExecuteEvent += BtnTwoColumns_ExecuteEvent;
            _btnColumns.ExecuteEvent += BtnMoreColumns_ExecuteEvent;
            _btnThreeColumns.ExecuteEvent += BtnThreeColumns_ExecuteEvent;
            _btnMoreColumns.ExecuteEvent += BtnMoreColumns_ExecuteEvent;
            _drpDwnGlryBreaks.ItemsSourceReady += DrpDwnGlryBreaks_ItemsSourceReady;
            _drpDwnGlryBreaks.CategoriesReady += DrpDwnGlryBreaks_CategoriesReady;
            _btnPageBorders.ExecuteEvent += BtnPageBorders_ExecuteEvent;
        }

        void SetColumnCount(int columns) {
            try {
                var sec = _textControl.Sections.GetItem();
                if (null != sec) {
                    sec.Format.EqualColumnWidth = true;
                    sec.Format.Columns = columns;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void AddBreaksGalleryItem(IUICollection itemsSource, string strLabel, Bitmap image, BreakTypeButtonCommand cmdID, uint uCatID = 0) {
            AddGalleryItem(itemsSource, _btnsGalleryBreaks, strLabel, BtnsGalleryBreak_ExecuteEvent, image, (uint)cmdID, uCatID);
        }

        void ChkStatusBar_ExecuteEvent(object sender, ExecuteEventArgs e) {
            RibbonCheckBox chk = sender as RibbonCheckBox;
            if (null == chk) { return; }
            _statusBar.Visible = chk.BooleanValue;
        }

        void ChkRulerVert_ExecuteEvent(object sender, ExecuteEventArgs e) {
            RibbonCheckBox chk = sender as RibbonCheckBox;
            if (null == chk) { return; }
            _rulerBarVert.Visible = chk.BooleanValue;
		}

        void ChkRulerHor_ExecuteEvent(object sender, ExecuteEventArgs e) {
            RibbonCheckBox chk = sender as RibbonCheckBox;
            if (null == chk) { return; }
            _rulerBarHor.Visible = chk.BooleanValue;
        }

        void ChkZoom_ExecuteEvent(object sender, ExecuteEventArgs e) {
            RibbonCheckBox chk = sender as RibbonCheckBox;
            if (null == chk) { return; }

            RibbonMarkupCommand_TabView id = (RibbonMarkupCommand_TabView)chk.CommandID;

            if (chk.BooleanValue) {
                UntoggleCheckboxes(_chkZoom, chk);

                switch (id) {
                case RibbonMarkupCommand_TabView.cmdChkZoom_025:
                    _textControl.ZoomFactor = 25;
                    break;
                    
                case RibbonMarkupCommand_TabView.cmdChkZoom_050:
                    _textControl.ZoomFactor = 50;
                    break;

                case RibbonMarkupCommand_TabView.cmdChkZoom_075:
                    _textControl.ZoomFactor = 75;
                    break;

                case RibbonMarkupCommand_TabView.cmdChkZoom_100:
                    _textControl.ZoomFactor = 100;
                    break;

                case RibbonMarkupCommand_TabView.cmdChkZoom_150:
                    _textControl.ZoomFactor = 150;
                    break;

                case RibbonMarkupCommand_TabView.cmdChkZoom_200:
                    _textControl.ZoomFactor = 200;
                    break;

                case RibbonMarkupCommand_TabView.cmdChkZoom_400:
                    _textControl.ZoomFactor = 400;
                    break;
                }
            }
            else
                chk.BooleanValue = true;
        }

        void UpdateZoomCheckBoxes() {
            foreach (var chk in _chkZoom)
                chk.BooleanValue = false;

            switch (_textControl.ZoomFactor) {
            case 25:
                _chkZoom[(int)ZoomButton._025].BooleanValue = true;
                break;
            case 50:
                _chkZoom[(int)ZoomButton._050].BooleanValue = true;
                break;
            case 75:
                _chkZoom[(int)ZoomButton._075].BooleanValue = true;
                break;
            case 100:
                _chkZoom[(int)ZoomButton._100].BooleanValue = true;
                break;
            case 150:
                _chkZoom[(int)ZoomButton._150].BooleanValue = true;
                break;
            case 200:
                _chkZoom[(int)ZoomButton._200].BooleanValue = true;
                break;
            case 400:
                _chkZoom[(int)ZoomButton._400].BooleanValue = true;
                break;
            }
        }

        void BtnDraft_ExecuteEvent(object sender, ExecuteEventArgs e) {
            _textControl.ViewMode = TXTextControl.ViewMode.DraftView;
        }

        void BtnPrintLayout_ExecuteEvent(object sender, ExecuteEventArgs e) {
            _textControl.ViewMode = TXTextControl.ViewMode.NormalView;
        }

        void TglBtnFormLayout_ExecuteEvent(object sender, ExecuteEventArgs e) {
            RibbonToggleButton tgl = sender as RibbonToggleButton;
            if (null == tgl) { return; }

            this.FormLayoutButtonPressed(tgl.BooleanValue);
        }

        /// <summary>
        /// This function is called when clicking on the 'FormLayout' button. It shows the
        /// layout changing message. Also it saves the new value to the settings.
        /// Afterwards the editor is closed if the user pressed the yes button in the message box.
        /// </summary>
        private DialogResult FormLayoutButtonPressed(bool booleanValue) {
            DialogResult result = MessageBox.Show(this,
                GetTranslation("«i7.4.0»Das geänderte Layout wurde gespeichert. Um die Änderungen zu übernehmen, müssen Sie den Editor neu starten. Möchten Sie den Editor nun schließen?"),
                GetTranslation("«i7.4.0»Formularlayout ändern"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information);

            if (booleanValue) {
                TXManaged.Properties.Settings.Default.RightToLeft = RightToLeft.Yes;
            }
            else {
                TXManaged.Properties.Settings.Default.RightToLeft = RightToLeft.No;
            }

            TXManaged.Properties.Settings.Default.Save();

            if (result == DialogResult.Yes) {
                this.BeginInvoke(new MethodInvoker(this.Close));
            }

            return result;
        }

        private void CreateRibbonItems_TabView() {
            /// tab view
            _tabView = new RibbonTab(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdTabView) {
                Label = GetTranslation("«i7.4.0»Ansicht"),
                TooltipTitle = string.Empty
            };

            /// group view
            _grpDocumentViews = new RibbonGroup(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdGrpDocumentView) {
                Label = GetTranslation("«i7.4.0»Dokumentansichten")
            };
            _grpShow = new RibbonGroup(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdGrpShow) {
                Label = GetTranslation("«i7.4.0»Anzeigen")
            };
            _grpFormLayout = new RibbonGroup(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdGrpFormLayout) {
                Label = GetTranslation("«i7.4.0»Formularlayout")
            };

            _btnPrintLayout = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdBtnPrintLayout) {
                Label = GetTranslation("«i7.4.0»Drucklayout"),
                TooltipTitle = GetTranslation("«i7.4.0»Die Dokumentenansicht wie es auf der gedruckten Seite erscheint.")
            };
            _btnDraft = new RibbonButton(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdBtnDraft) {
                Label = GetTranslation("«i7.4.0»Entwurf"),
                TooltipTitle = GetTranslation("«i7.4.0»Entwurfsansicht"),
                TooltipDescription = GetTranslation("«i7.4.0»Zeigt das Dokument in der Entwurfsansicht, um den Text schnell zu bearbeiten. Bestimmte Elemente wie Kopf- und Fußzeilen sind in dieser Ansicht nicht sichtbar.")
            };

            _btnDrpDwnZoom = new RibbonDropDownButton(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdDrpDnBtnZoom) {
                Label = GetTranslation("«i7.4.0»Zoom"),
                TooltipTitle = GetTranslation("«i7.4.0»Zoom"),
                TooltipDescription = GetTranslation("«i7.4.0»Gibt den Zoomfaktor des Dokuments an.")
            };

            _chkZoom = new RibbonCheckBox[Enum.GetValues(typeof(ZoomButton)).Length];
            _chkZoom[(int)ZoomButton._025] = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkZoom_025);
            _chkZoom[(int)ZoomButton._050] = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkZoom_050);
            _chkZoom[(int)ZoomButton._075] = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkZoom_075);
            _chkZoom[(int)ZoomButton._100] = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkZoom_100);
            _chkZoom[(int)ZoomButton._150] = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkZoom_150);
            _chkZoom[(int)ZoomButton._200] = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkZoom_200);
            _chkZoom[(int)ZoomButton._400] = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkZoom_400);

            _chkRulerHor = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkRulerHor) {
                Label = GetTranslation("«i7.4.0»Horizontale Linealleiste"),
                TooltipTitle = GetTranslation("«i7.4.0»Horizontale Linealleiste anzeigen"),
                TooltipDescription = GetTranslation("«i7.4.0»Zeigt die horizontale Linealleiste, welche zum Messen und Ausrichten Sie Objekts im Dokument verwendet werden kann.")
            };
            _chkRulerVert = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkRulerVert) {
                Label = GetTranslation("«i7.4.0»Vertikale Linealleiste"),
                TooltipTitle = GetTranslation("«i7.4.0»Vertikale Linealleiste anzeigen"),
                TooltipDescription = GetTranslation("«i7.4.0»Zeigt die vertikale Linealleiste, welche zum Messen und Ausrichten Sie Objekts im Dokument verwendet werden kann.")
            };
            _chkStatusBar = new RibbonCheckBox(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdChkStatusBar) {
                Label = GetTranslation("«i7.4.0»Statusbar"),
                TooltipTitle = GetTranslation("«i7.4.0»Statusbar anzeigen"),
                TooltipDescription = GetTranslation("«i7.4.0»Die Statusbar anzeigen.")
            };

            _tglBtnFormLayout = new RibbonToggleButton(_ribbonMain, (uint)RibbonMarkupCommand_TabView.cmdTglBtnFormLayoutRTL) {
                Label = GetTranslation("«i7.4.0»Rechts nach Links")
            };

            if (!_bActivateLeftToRight) {
                _tglBtnFormLayout.Enabled = false;
            }
        }

        void AttachRibbonEvents_TabView() {
            _btnPrintLayout.ExecuteEvent += BtnPrintLayout_ExecuteEvent;
            _btnDraft.ExecuteEvent += BtnDraft_ExecuteEvent;

            _chkZoom[(int)ZoomButton._025].ExecuteEvent += ChkZoom_ExecuteEvent;
            _chkZoom[(int)ZoomButton._050].ExecuteEvent += ChkZoom_ExecuteEvent;
            _chkZoom[(int)ZoomButton._075].ExecuteEvent += ChkZoom_ExecuteEvent;
            _chkZoom[(int)ZoomButton._100].ExecuteEvent += ChkZoom_ExecuteEvent;
            _chkZoom[(int)ZoomButton._150].ExecuteEvent += ChkZoom_ExecuteEvent;
            _chkZoom[(int)ZoomButton._200].ExecuteEvent += ChkZoom_ExecuteEvent;
            _chkZoom[(int)ZoomButton._400].ExecuteEvent += ChkZoom_ExecuteEvent;

            _chkRulerHor.ExecuteEvent += ChkRulerHor_ExecuteEvent;
            _chkRulerVert.ExecuteEvent += ChkRulerVert_ExecuteEvent;
            _chkStatusBar.ExecuteEvent += ChkStatusBar_ExecuteEvent;

            _tglBtnFormLayout.ExecuteEvent += TglBtnFormLayout_ExecuteEvent;
        }

        void UpdateViewCheckBoxes() {
            _chkRulerHor.BooleanValue = _rulerBarHor.Visible;
            _chkRulerVert.BooleanValue = _rulerBarVert.Visible;
            _chkStatusBar.BooleanValue = _statusBar.Visible;
        }

        #region TextControl event handlers

        void TextControl_GotFocus(object sender, EventArgs e) {
            UpdateGUIState();
        }

        void TextControl_Changed(object sender, EventArgs e) {
            _fileHandler.DocumentDirty = true;
            UpdateGUIState();
        }

        void TextControl_InputPositionChanged(object sender, EventArgs e) { 
            UpdateGUIState();
        }

        void TextControl_KeyDown(object sender, KeyEventArgs e) {
            HandleKeyDownEvent(e);
        }

        void TextControl_FormattingStyleListChanged(object sender, EventArgs e) {
          this.FormattingStyleListChanged();
        }

    #endregion

        #region Barcode event handlers

        void TextControl_BarcodeDeleted(object sender, BarcodeEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_BarcodeSelected(object sender, BarcodeEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_BarcodeDeselected(object sender, BarcodeEventArgs e) {
            UpdateCurrentObject(null);
        }

        #endregion

        #region Chart event handlers

        void TextControl_ChartSelected(object sender, ChartEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_ChartDeleted(object sender, ChartEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_ChartDeselected(object sender, ChartEventArgs e) {
            UpdateCurrentObject(null);
        }

        #endregion

        #region Image event handlers

        void TextControl_ImageSelected(object sender, ImageEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_ImageDeselected(object sender, ImageEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_ImageDeleted(object sender, ImageEventArgs e) {
            UpdateCurrentObject(null);
        }

        #endregion

        #region Drawing event handlers

        void TextControl_DrawingDeleted(object sender, DrawingEventArgs e) {
            UpdateCurrentObject(null);
            _bDrawingActivated = false;
        }

        void TextControl_DrawingSelected(object sender, DrawingEventArgs e) {
            if (!_bDrawingActivated) {
                UpdateCurrentObject(e.DrawingFrame);
            }
        }

        void TextControl_DrawingDeselected(object sender, DrawingEventArgs e) {
            if (!_bDrawingActivated) {
                UpdateCurrentObject(null);
            }
        }

        void TextControl_DrawingDeactivated(object sender, DrawingEventArgs e) {
            UpdateCurrentObject(null);
            _bDrawingActivated = false;
        }

        void TextControl_DrawingActivated(object sender, DrawingEventArgs e) {
            UpdateCurrentObject(e.DrawingFrame);
            _bDrawingActivated = true;
            UpdateContextualObjectTabGroup();
        }

        #endregion

        #region TextField event handlers

        void TextControl_TextFieldEntered(object sender, TextFieldEventArgs e) {
        }

        void TextControl_TextFieldLeft(object sender, TextFieldEventArgs e) {
        }

        void TextControl_TextFieldDeleted(object sender, TextFieldEventArgs e) {
        }

        #endregion

        #region TextFrame event handlers

        void TextControl_TextFrameSelected(object sender, TextFrameEventArgs e) {
            UpdateCurrentObject(null);
        }
        void TextControl_TextFrameDeselected(object sender, TextFrameEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_TextFrameDeleted(object sender, TextFrameEventArgs e) {
            UpdateCurrentObject(null);
        }

        void TextControl_TextContextMenuOpening(object sender, TextContextMenuEventArgs e) {

            if ((e.ContextMenuLocation & TXTextControl.ContextMenuLocation.ApplicationField) != 0) {
              if (_textControl.ApplicationFields.GetItem() == null)
                return; // to keep the default context menu

                _contextMenuApplicationFields.Show(this, this.PointToClient(Control.MousePosition));
                e.Cancel = true;
            }
            else if ((e.ContextMenuLocation & TXTextControl.ContextMenuLocation.TextFrame) != 0) {
                if(_textControl.Frames.GetItem() != null)
                   this.AddNameContextMenuItems(e.TextContextMenu);
            }

            if (!Clipboard.ContainsImage())
            {
                return;
            }

            foreach (ToolStripItem item in e.TextContextMenu.Items)
            {
                if (item.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                    foreach (ToolStripMenuItem subItem in menuItem.DropDownItems)
                    {
                        if (subItem.Text.Equals(GetTranslation("«i7.4.0»Bild")))
                        {
                            if(Clipboard.ContainsImage())
                            {
                                ToolStripMenuItem newItem = new ToolStripMenuItem(subItem.Text);
                                newItem.Image = subItem.Image;
                                newItem.Enabled = true;
                                newItem.Click += this.ContextMenuImageClick;

                                menuItem.DropDownItems.Remove(subItem);
                                menuItem.DropDownItems.Add(newItem);
                            }
                            else
                            {
                                subItem.Enabled = false;
                            }
                            return;
                        }
                    }
                }
            }

        }

        #endregion

        #region DocumentLink event handlers

        void TextControl_DocumentLinkClicked(object sender, DocumentLinkEventArgs e) {
            if (null == e.DocumentLink.DocumentTarget) { return; }
            e.DocumentLink.DocumentTarget.ScrollTo();
        }

        #endregion

        #region HypertextLink event handlers

        void TextControl_HypertextLinkClicked(object sender, HypertextLinkEventArgs e) {
            OpenHyperlink(e.HypertextLink.Target);
        }

        #endregion

        #region Misc event handlers

        void RulerBarVert_DoubleClick(object sender, EventArgs e) {
            _textControl.TabDialog();
        }
        void TextControl_DragDrop(object sender, DragEventArgs e)
        {
            if (this._fileDragDropHandler.CanDrop)
            {
                switch (this._fileDragDropHandler.FileType)
                {
                    case FileDragDropHandler.DraggedFileType.Document:
                        this.OpenDroppedDocument();      
                        break;
                    case FileDragDropHandler.DraggedFileType.Image:
                        this.m_bDeleteImage = true;
                        this.InsertDroppedImage(e);       
                        break;
                }
            }
        }
        #endregion
    }
}
