/*
 * Handles the ribbon commands that act on a selected frame object in the text control (image, text
 * frame, chart, barcode or drawing): opening its layout dialog, aligning it, changing its z-order,
 * choosing how text wraps around it, and setting its ID or name. The handlers read the shared
 * fields _objSel and _objSelPrev, taking the current selection and falling back to the one
 * selected before, so a command can still act on the last selected object when none is selected
 * now. InitializeComponent builds the form's layout and wires the text control's events to the
 * form's handlers.
 */
using System;
using System.IO.Compression;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Management;
using System.Drawing;
using TXSpell;
using TXTextControl;
using TXTextControl.DataVisualization;

using TXDrawing;
using RibbonLib;
using System.Resources;

namespace TXManaged {
	public partial class FormMain : Form {		
        #region Event Handlers

        /// <summary>
        /// The object's concrete type decides which dialog the text control opens. The document is
        /// marked dirty only when that dialog returns OK, so a cancelled dialog leaves the dirty
        /// flag as it was.
        /// </summary>
        private void BtnObjectProperties_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            // An exception from any dialog is swallowed, so the command then just has no effect;
            // an object of a type not listed below also falls through with nothing done.
            try {
                if (objSel is TXTextControl.Image) {
                    if (_textControl.ImageAttributesDialog() == DialogResult.OK)
                        _fileHandler.DocumentDirty = true;
                }
                else if (objSel is TXTextControl.TextFrame) {
                    if (_textControl.TextFrameAttributesDialog() == DialogResult.OK)
                        _fileHandler.DocumentDirty = true;
                }
                else if (objSel is TXTextControl.DataVisualization.ChartFrame) {
                    if (_textControl.ChartLayoutDialog() == DialogResult.OK)
                        _fileHandler.DocumentDirty = true;
                }
                else if (objSel is TXTextControl.DataVisualization.BarcodeFrame) {
                    if (_textControl.BarcodeLayoutDialog() == DialogResult.OK)
                        _fileHandler.DocumentDirty = true;
                }
                else if (objSel is TXTextControl.DataVisualization.DrawingFrame) {
                    if (_textControl.DrawingLayoutDialog() == DialogResult.OK)
                        _fileHandler.DocumentDirty = true;
                }
            }
            catch {}
        }

        /// <summary>
        /// Shared by the three align handlers below, which differ only in the alignment they pass;
        /// returns without change when neither the current nor the previous selection exists.
        /// </summary>
        void SetSelectedObjHorAlign(TXTextControl.HorizontalAlignment align) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            objSel.Alignment = align;
        }
        private void BtnObjArrangeAlignRight_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            SetSelectedObjHorAlign(TXTextControl.HorizontalAlignment.Right);
        }

        private void BtnObjArrangeAlignCenter_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            SetSelectedObjHorAlign(TXTextControl.HorizontalAlignment.Center);
        }

        private void BtnObjArrangeAlignLeft_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            SetSelectedObjHorAlign(TXTextControl.HorizontalAlignment.Left);
        }

        /// <summary>
        /// Clears the wrap toggle buttons without checking any of them, then lets the object float
        /// above the text while moving with it. There is no early return here, so the object passed
        /// may be null when nothing was ever selected.
        /// </summary>
        private void BtnObjArrangeInFrontOfText_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            UntoggleTextWrapTglBtns();
            SetObjectInsertionMode(_objSel == null ? _objSelPrev : _objSel,
                FrameInsertionMode.AboveTheText | FrameInsertionMode.MoveWithText);
        }

        private void BtnObjArrangeBehindText_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            UntoggleTextWrapTglBtns();
            SetObjectInsertionMode(_objSel == null ? _objSelPrev : _objSel, 
                FrameInsertionMode.BelowTheText | FrameInsertionMode.MoveWithText);
        }

        /// <summary>
        /// Same selection rule as the alignment helper; the four z-order handlers below pass only
        /// different ZOrder values.
        /// </summary>
        private void SetSelectedObjZOrder(ZOrder zOrder) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            objSel.ChangeZOrder(zOrder);
        }

        private void BtnObjArrangeBringToFront_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            SetSelectedObjZOrder(ZOrder.BringToFront);
        }

        private void BtnObjArrangeBringForward_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            SetSelectedObjZOrder(ZOrder.BringForward);
        }

        private void BtnObjArrangeSendBackward_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            SetSelectedObjZOrder(ZOrder.SendBackward);
        }

        private void BtnObjArrangeSendToBack_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            SetSelectedObjZOrder(ZOrder.SendToBack);
        }

        /// <summary>
        /// The five wrap toggles work as a group: each finds the object first, then calls
        /// UntoggleTextWrapTglBtns and checks only its own button. Because the lookup comes first,
        /// the buttons keep their state when no object exists.
        /// </summary>
        private void TglBtnObjArrangeWrapInFront_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            UntoggleTextWrapTglBtns();
            _tglBtnObjArrangeWrapInFront.BooleanValue = true;
            SetObjectInsertionMode(objSel,
                FrameInsertionMode.AboveTheText | FrameInsertionMode.MoveWithText);
        }

        private void TglBtnObjArrangeWrapBehind_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            UntoggleTextWrapTglBtns();
            _tglBtnObjArrangeWrapBehind.BooleanValue = true;
            SetObjectInsertionMode(objSel,
                FrameInsertionMode.BelowTheText | FrameInsertionMode.MoveWithText);
        }

        /// <summary>
        /// Square wrapping uses DisplaceText, so text flows around the frame's sides.
        /// </summary>
        private void TglBtnObjArrangeWrapSquare_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            UntoggleTextWrapTglBtns();
            _tglBtnObjArrangeWrapSquare.BooleanValue = true;
            SetObjectInsertionMode(objSel,
                FrameInsertionMode.DisplaceText);
        }

        /// <summary>
        /// DisplaceCompleteLines keeps whole lines above and below the frame instead of beside it.
        /// </summary>
        private void TglBtnObjArrangeWrapTopBot_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            UntoggleTextWrapTglBtns();
            _tglBtnObjArrangeWrapTopBot.BooleanValue = true;
            SetObjectInsertionMode(objSel,
                FrameInsertionMode.DisplaceCompleteLines);
        }

        /// <summary>
        /// AsCharacter places the frame in the line of text like a single character.
        /// </summary>
        private void TglBtnObjArrangeWrapInLine_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel;
            if (_objSel != null)
                objSel = _objSel;
            else if (_objSelPrev != null)
                objSel = _objSelPrev;
            else
                return;

            UntoggleTextWrapTglBtns();
            _tglBtnObjArrangeWrapInLine.BooleanValue = true;
            SetObjectInsertionMode(objSel,
                FrameInsertionMode.AsCharacter);
        }

        /// <summary>
        /// The ID and name handlers take the current selection or, failing it, the previous one,
        /// and pass it on with no null check of their own.
        /// </summary>
        private void BtnObjectID_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel = _objSel == null ? _objSelPrev : _objSel;
            SetObjectID(objSel);
        }

        private void BtnObjectName_ExecuteEvent(object sender, RibbonLib.Controls.Events.ExecuteEventArgs e) {
            FrameBase objSel = _objSel == null ? _objSelPrev : _objSel;
            SetObjectName(objSel);
        }
		#endregion
		#region Designer Code

        /// <summary>
        /// The ribbon comes from the embedded resource "TXManaged.Ribbon.ribbon" and sits above a
        /// panel whose split container shows only Panel1, since Panel2 is collapsed. In Panel1 the
        /// text control fills the space left by the horizontal ruler (top), the vertical ruler
        /// (left) and the status bar (bottom), and it is linked to all three. The status bar's
        /// page, line, column and section texts set here are the ones Translate later passes
        /// through GetTranslation. KeyPreview lets the form see key presses before the focused
        /// control.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this._ribbonMain = new RibbonLib.Ribbon();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._textControl = new TXTextControl.TextControl();
            this._rulerBarHor = new TXTextControl.RulerBar();
            this._statusBar = new TXTextControl.StatusBar();
            this._rulerBarVert = new TXTextControl.RulerBar();
            this._contextMenuApplicationFields = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fieldPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._contextMenuApplicationFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ribbonMain
            // 
            this._ribbonMain.Location = new System.Drawing.Point(0, 0);
            this._ribbonMain.Minimized = false;
            this._ribbonMain.Name = "_ribbonMain";
            this._ribbonMain.ResourceName = "TXManaged.Ribbon.ribbon";
            this._ribbonMain.ShortcutTableResourceName = null;
            this._ribbonMain.Size = new System.Drawing.Size(920, 100);
            this._ribbonMain.TabIndex = 1;
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._splitContainer);
            this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlMain.Location = new System.Drawing.Point(0, 100);
            this._pnlMain.Name = "_pnlMain";
            this._pnlMain.Size = new System.Drawing.Size(920, 466);
            this._pnlMain.TabIndex = 0;
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.Location = new System.Drawing.Point(0, 0);
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._textControl);
            this._splitContainer.Panel1.Controls.Add(this._rulerBarVert);
            this._splitContainer.Panel1.Controls.Add(this._rulerBarHor);
            this._splitContainer.Panel1.Controls.Add(this._statusBar);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2Collapsed = true;
            this._splitContainer.Size = new System.Drawing.Size(920, 466);
            this._splitContainer.SplitterDistance = 25;
            this._splitContainer.TabIndex = 4;
            // 
            // _textControl
            // 
            this._textControl.AllowDrag = true;
            this._textControl.AllowDrop = true;
            this._textControl.DisplayColors.DarkShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(102)))), ((int)(((byte)(130)))));
            this._textControl.DisplayColors.DesktopColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._textControl.DisplayColors.LightShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(173)))), ((int)(((byte)(204)))));
            this._textControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._textControl.DocumentTargetMarkers = true;
            this._textControl.Font = new System.Drawing.Font("Arial", 10F);
            this._textControl.HideSelection = false;
            this._textControl.Location = new System.Drawing.Point(25, 25);
            this._textControl.Name = "_textControl";
            this._textControl.RulerBar = this._rulerBarHor;
            this._textControl.Size = new System.Drawing.Size(895, 419);
            this._textControl.StatusBar = this._statusBar;
            this._textControl.TabIndex = 0;
            this._textControl.VerticalRulerBar = this._rulerBarVert;
            this._textControl.Changed += new System.EventHandler(this.TextControl_Changed);
            this._textControl.FormattingStyleListChanged += new System.EventHandler(this.TextControl_FormattingStyleListChanged);
            this._textControl.InputPositionChanged += new System.EventHandler(this.TextControl_InputPositionChanged);
            this._textControl.Zoomed += new System.EventHandler(this.TextControl_Zoomed);
            this._textControl.TextContextMenuOpening += new TXTextControl.TextContextMenuEventHandler(this.TextControl_TextContextMenuOpening);
            this._textControl.HypertextLinkClicked += new TXTextControl.HypertextLinkEventHandler(this.TextControl_HypertextLinkClicked);
            this._textControl.DocumentLinkClicked += new TXTextControl.DocumentLinkEventHandler(this.TextControl_DocumentLinkClicked);
            this._textControl.ImageCreated += new TXTextControl.ImageEventHandler(this.TextControl_ImageCreated);
            this._textControl.ImageDeleted += new TXTextControl.ImageEventHandler(this.TextControl_ImageDeleted);
            this._textControl.ImageSelected += new TXTextControl.ImageEventHandler(this.TextControl_ImageSelected);
            this._textControl.ImageDeselected += new TXTextControl.ImageEventHandler(this.TextControl_ImageDeselected);
            this._textControl.TextFrameDeleted += new TXTextControl.TextFrameEventHandler(this.TextControl_TextFrameDeleted);
            this._textControl.TextFrameSelected += new TXTextControl.TextFrameEventHandler(this.TextControl_TextFrameSelected);
            this._textControl.TextFrameDeselected += new TXTextControl.TextFrameEventHandler(this.TextControl_TextFrameDeselected);
            this._textControl.ChartDeleted += new TXTextControl.DataVisualization.ChartEventHandler(this.TextControl_ChartDeleted);
            this._textControl.ChartSelected += new TXTextControl.DataVisualization.ChartEventHandler(this.TextControl_ChartSelected);
            this._textControl.ChartDeselected += new TXTextControl.DataVisualization.ChartEventHandler(this.TextControl_ChartDeselected);
            this._textControl.BarcodeDeleted += new TXTextControl.DataVisualization.BarcodeEventHandler(this.TextControl_BarcodeDeleted);
            this._textControl.BarcodeSelected += new TXTextControl.DataVisualization.BarcodeEventHandler(this.TextControl_BarcodeSelected);
            this._textControl.BarcodeDeselected += new TXTextControl.DataVisualization.BarcodeEventHandler(this.TextControl_BarcodeDeselected);
            this._textControl.DrawingDeleted += new TXTextControl.DataVisualization.DrawingEventHandler(this.TextControl_DrawingDeleted);
            this._textControl.DrawingSelected += new TXTextControl.DataVisualization.DrawingEventHandler(this.TextControl_DrawingSelected);
            this._textControl.DrawingDeselected += new TXTextControl.DataVisualization.DrawingEventHandler(this.TextControl_DrawingDeselected);
            this._textControl.DrawingActivated += new TXTextControl.DataVisualization.DrawingEventHandler(this.TextControl_DrawingActivated);
            this._textControl.DrawingDeactivated += new TXTextControl.DataVisualization.DrawingEventHandler(this.TextControl_DrawingDeactivated);
            this._textControl.TextFieldEntered += new TXTextControl.TextFieldEventHandler(this.TextControl_TextFieldEntered);
            this._textControl.TextFieldLeft += new TXTextControl.TextFieldEventHandler(this.TextControl_TextFieldLeft);
            this._textControl.TextFieldDeleted += new TXTextControl.TextFieldEventHandler(this.TextControl_TextFieldDeleted);
            this._textControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.TextControl_DragDrop);
            this._textControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.TextControl_DragEnter);
            this._textControl.DragOver += new System.Windows.Forms.DragEventHandler(this.TextControl_DragOver);
            this._textControl.Enter += new System.EventHandler(this.TextControl_Enter);
            this._textControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextControl_KeyDown);
            // 
            // _rulerBarHor
            // 
            this._rulerBarHor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._rulerBarHor.Dock = System.Windows.Forms.DockStyle.Top;
            this._rulerBarHor.Location = new System.Drawing.Point(0, 0);
            this._rulerBarHor.Name = "_rulerBarHor";
            this._rulerBarHor.Size = new System.Drawing.Size(920, 25);
            this._rulerBarHor.TabIndex = 1;
            this._rulerBarHor.Text = "rulerBar1";
            this._rulerBarHor.DoubleClick += new System.EventHandler(this.RulerBarVert_DoubleClick);
            // 
            // _statusBar
            // 
            this._statusBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._statusBar.ColumnText = "Column: ";
            this._statusBar.DisplayColors.FrameColor = System.Drawing.Color.Silver;
            this._statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._statusBar.LineText = "Line: ";
            this._statusBar.Location = new System.Drawing.Point(0, 444);
            this._statusBar.Name = "_statusBar";
            this._statusBar.PageText = "Page: ";
            this._statusBar.SectionText = "Section: ";
            this._statusBar.ShowZoom = false;
            this._statusBar.Size = new System.Drawing.Size(920, 22);
            this._statusBar.TabIndex = 0;
            // 
            // _rulerBarVert
            // 
            this._rulerBarVert.Alignment = TXTextControl.RulerBarAlignment.Left;
            this._rulerBarVert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
            this._rulerBarVert.Dock = System.Windows.Forms.DockStyle.Left;
            this._rulerBarVert.Location = new System.Drawing.Point(0, 25);
            this._rulerBarVert.Name = "_rulerBarVert";
            this._rulerBarVert.Size = new System.Drawing.Size(25, 419);
            this._rulerBarVert.TabIndex = 3;
            this._rulerBarVert.Text = "rulerBar2";
            // 
            // _contextMenuApplicationFields
            // 
            this._contextMenuApplicationFields.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fieldPropertiesToolStripMenuItem,
            this.deleteFieldToolStripMenuItem});
            this._contextMenuApplicationFields.Name = "_contextMenuApplicationFields";
            this._contextMenuApplicationFields.Size = new System.Drawing.Size(165, 48);
            this._contextMenuApplicationFields.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuApplicationFields_Opening);
            // 
            // fieldPropertiesToolStripMenuItem
            // 
            this.fieldPropertiesToolStripMenuItem.Image = global::TXManaged.Properties.Resources.mailmergefieldproperties;
            this.fieldPropertiesToolStripMenuItem.Name = "fieldPropertiesToolStripMenuItem";
            this.fieldPropertiesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.fieldPropertiesToolStripMenuItem.Text = "Field &Properties…";
            this.fieldPropertiesToolStripMenuItem.Click += new System.EventHandler(this.FieldPropertiesToolStripMenuItem_Click);
            // 
            // deleteFieldToolStripMenuItem
            // 
            this.deleteFieldToolStripMenuItem.Image = global::TXManaged.Properties.Resources.mailmergedeletefield;
            this.deleteFieldToolStripMenuItem.Name = "deleteFieldToolStripMenuItem";
            this.deleteFieldToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.deleteFieldToolStripMenuItem.Text = "&Delete Field";
            this.deleteFieldToolStripMenuItem.Click += new System.EventHandler(this.DeleteFieldToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 566);
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._ribbonMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.RightToLeftLayout = true;
            this.Text = "Fabrikam RTF-Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this._pnlMain.ResumeLayout(false);
            this._splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this._contextMenuApplicationFields.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
