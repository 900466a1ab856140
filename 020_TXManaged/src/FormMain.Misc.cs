/*
 * Builds and wires the ribbon commands of the object tools contextual tab, and keeps that tab in
 * step with the frame currently selected in the text control. GetSelectedObject stores the current
 * selection, the previous selection and the current drawing frame in shared fields.
 * UpdateContextualObjectTabGroup then shows or hides the tab from those fields and calls
 * UpdateTextWrapToggleBtns, which clears all five wrap toggles and checks the one matching the
 * frame's insertion mode. SetObjectInsertionMode changes a frame's mode while keeping its
 * anchoring flags, then refreshes the tab, and SetObjectID edits a frame's numeric ID through an
 * input box. CreateRibbonItems_TabGrpObjectTools has to run before
 * AttachRibbonEvents_TabGrpObjectTools, because the latter subscribes to events on the fields the
 * former assigns.
 */
using System;

using RibbonLib.Interop;
using RibbonLib.Controls.Events;
using RibbonLib.Controls;
using System.Windows.Forms;

namespace TXManaged
{
    public partial class FormMain
    {

        #region Ribbon Resource Declaration - TabGrpObjectTools

        /// <summary>
        /// Creates the groups, buttons, drop-down and toggles of the object tools tab. Each is tied
        /// to _ribbonMain by a fixed command ID from 9002 to 9022, and its label and tooltip text
        /// passes through GetTranslation. This method only assigns fields and attaches no handlers.
        /// </summary>
        void CreateRibbonItems_TabGrpObjectTools()
        {
            // Two groups are created, arrange (9002) and format (9019). Their tooltip descriptions
            // are set to an empty string rather than to a translated text.
            _grpObjArrange = new RibbonGroup(_ribbonMain, 9002);
            _grpObjArrange.Label = GetTranslation("«i7.4.0»Anordnen");
            _grpObjArrange.TooltipDescription = string.Empty;

            _grpObjFormat = new RibbonGroup(_ribbonMain, 9019);
            _grpObjFormat.Label = GetTranslation("«i7.4.0»Format");
            _grpObjFormat.TooltipDescription = string.Empty;


            // The properties button gets a label and tooltip but no LabelDescription, unlike most
            // buttons below.
            _btnObjectProperties = new RibbonButton(_ribbonMain, 9020);
            _btnObjectProperties.Label = GetTranslation("«i7.4.0»Objekteigenschaften");
            _btnObjectProperties.TooltipTitle = GetTranslation("«i7.4.0»Objekteigenschaften");
            _btnObjectProperties.TooltipDescription = GetTranslation("«i7.4.0»Öffnet den Eigenschaftendialog für das ausgewählte Objekt.");

            _btnObjArrangeSendToBack = new RibbonButton(_ribbonMain, 9003);
            _btnObjArrangeSendToBack.Label = GetTranslation("«i7.4.0»In den Hintergrund");
            _btnObjArrangeSendToBack.LabelDescription = GetTranslation("«i7.4.0»Objekt in den Hintergrund schieben.");
            _btnObjArrangeSendToBack.TooltipTitle = GetTranslation("«i7.4.0»In den Hintergrund");
            _btnObjArrangeSendToBack.TooltipDescription = GetTranslation("«i7.4.0»Objekt in den Hintergrund schieben.");

            _btnObjArrangeSendBackward = new RibbonButton(_ribbonMain, 9004);
            _btnObjArrangeSendBackward.Label = GetTranslation("«i7.4.0»Nach hinten");
            _btnObjArrangeSendBackward.LabelDescription = GetTranslation("«i7.4.0»Objekt eine Ebene nach hinten schieben.");
            _btnObjArrangeSendBackward.TooltipTitle = GetTranslation("«i7.4.0»Nach hinten");
            _btnObjArrangeSendBackward.TooltipDescription = GetTranslation("«i7.4.0»Objekt eine Ebene nach hinten schieben.");
            
            _btnObjArrangeBringForward = new RibbonButton(_ribbonMain, 9005);
            _btnObjArrangeBringForward.Label = GetTranslation("«i7.4.0»Nach vorn");
            _btnObjArrangeBringForward.LabelDescription = GetTranslation("«i7.4.0»Objekt eine Ebene nach vorn schieben.");
            _btnObjArrangeBringForward.TooltipTitle = GetTranslation("«i7.4.0»Nach vorn");
            _btnObjArrangeBringForward.TooltipDescription = GetTranslation("«i7.4.0»Objekt eine Ebene nach vorn schieben.");
            
            _btnObjArrangeBringToFront = new RibbonButton(_ribbonMain, 9006);
            _btnObjArrangeBringToFront.Label = GetTranslation("«i7.4.0»In den Vordergrund");
            _btnObjArrangeBringToFront.LabelDescription = GetTranslation("«i7.4.0»Objekt in den Vordergrund schieben.");
            _btnObjArrangeBringToFront.TooltipTitle = GetTranslation("«i7.4.0»In den Vordergrund");
            _btnObjArrangeBringToFront.TooltipDescription = GetTranslation("«i7.4.0»Objekt in den Vordergrund schieben.");
            
            _btnObjArrangeBehindText = new RibbonButton(_ribbonMain, 9007);
            _btnObjArrangeBehindText.Label = GetTranslation("«i7.4.0»Hinter den Text");
            _btnObjArrangeBehindText.LabelDescription = GetTranslation("«i7.4.0»Das Objekt hinter den Text schieben.");
            _btnObjArrangeBehindText.TooltipTitle = GetTranslation("«i7.4.0»Hinter den Text");
            _btnObjArrangeBehindText.TooltipDescription = GetTranslation("«i7.4.0»Das Objekt hinter den Text schieben.");
            
            _btnObjArrangeInFrontOfText = new RibbonButton(_ribbonMain, 9008);
            _btnObjArrangeInFrontOfText.Label = GetTranslation("«i7.4.0»Vor den Text");
            _btnObjArrangeInFrontOfText.LabelDescription = GetTranslation("«i7.4.0»Das Objekt vor den Text schieben.");
            _btnObjArrangeInFrontOfText.TooltipTitle = GetTranslation("«i7.4.0»Vor den Text");
            _btnObjArrangeInFrontOfText.TooltipDescription = GetTranslation("«i7.4.0»Das Objekt vor den Text schieben.");
            
            // AttachRibbonEvents_TabGrpObjectTools attaches no ExecuteEvent handler to this
            // button. The Left, Center and Right buttons that follow are the ones with handlers.
            _btnObjArrangeAlign = new RibbonButton(_ribbonMain, 9009);
            _btnObjArrangeAlign.Label = GetTranslation("«i7.4.0»Position");
            _btnObjArrangeAlign.TooltipTitle = GetTranslation("«i7.4.0»Position");
            _btnObjArrangeAlign.TooltipDescription = GetTranslation("«i7.4.0»Objektposition.");
           
            _btnObjArrangeAlignLeft = new RibbonButton(_ribbonMain, 9010);
            _btnObjArrangeAlignLeft.Label = GetTranslation("«i7.4.0»Links");
            _btnObjArrangeAlignLeft.LabelDescription = GetTranslation("«i7.4.0»Objekt links ausrichten.");
            _btnObjArrangeAlignLeft.TooltipTitle = GetTranslation("«i7.4.0»Links");
            _btnObjArrangeAlignLeft.TooltipDescription = GetTranslation("«i7.4.0»Objekt links ausrichten.");
            
            _btnObjArrangeAlignCenter = new RibbonButton(_ribbonMain, 9011);
            _btnObjArrangeAlignCenter.Label = GetTranslation("«i7.4.0»Zentriert");
            _btnObjArrangeAlignCenter.LabelDescription = GetTranslation("«i7.4.0»Objekt horizontal zentrieren.");
            _btnObjArrangeAlignCenter.TooltipTitle = GetTranslation("«i7.4.0»Zentriert");
            _btnObjArrangeAlignCenter.TooltipDescription = GetTranslation("«i7.4.0»Objekt horizontal zentrieren.");
            
            _btnObjArrangeAlignRight = new RibbonButton(_ribbonMain, 9012);
            _btnObjArrangeAlignRight.Label = GetTranslation("«i7.4.0»Rechts");
            _btnObjArrangeAlignRight.LabelDescription = GetTranslation("«i7.4.0»Objekt rechts ausrichten.");
            _btnObjArrangeAlignRight.TooltipTitle = GetTranslation("«i7.4.0»Rechts");
            _btnObjArrangeAlignRight.TooltipDescription = GetTranslation("«i7.4.0»Objekt rechts ausrichten.");
            
            // This drop-down also gets no handler in AttachRibbonEvents_TabGrpObjectTools. The
            // five toggle buttons after it carry the wrap actions.
            _drpDnObjArrangeTextWrap = new RibbonDropDownButton(_ribbonMain, 9013);
            _drpDnObjArrangeTextWrap.Label = GetTranslation("«i7.4.0»Zeilenumbruch");
            _drpDnObjArrangeTextWrap.LabelDescription = GetTranslation("«i7.4.0»Den Textfluss um das ausgewählte Objekt ändern.");
            _drpDnObjArrangeTextWrap.TooltipTitle = GetTranslation("«i7.4.0»Zeilenumbruch");
            _drpDnObjArrangeTextWrap.TooltipDescription = GetTranslation("«i7.4.0»Den Textfluss um das ausgewählte Objekt ändern.");

            // The checked state of the five wrap toggles (9014 to 9018) is set from code.
            // UpdateTextWrapToggleBtns resets all of them and checks the one matching the selected
            // frame's insertion mode.
            _tglBtnObjArrangeWrapInLine = new RibbonToggleButton(_ribbonMain, 9014);
            _tglBtnObjArrangeWrapInLine.Label = GetTranslation("«i7.4.0»Mit Text in Zeile");
            _tglBtnObjArrangeWrapInLine.LabelDescription = GetTranslation("«i7.4.0»Objekt mit Text in Zeile plazieren.");
            _tglBtnObjArrangeWrapInLine.TooltipTitle = GetTranslation("«i7.4.0»Mit Text in Zeile");
            _tglBtnObjArrangeWrapInLine.TooltipDescription = GetTranslation("«i7.4.0»Objekt mit Text in Zeile plazieren.");

            _tglBtnObjArrangeWrapTopBot = new RibbonToggleButton(_ribbonMain, 9015);
            _tglBtnObjArrangeWrapTopBot.Label = GetTranslation("«i7.4.0»Oben und unten");
            _tglBtnObjArrangeWrapTopBot.LabelDescription = GetTranslation("«i7.4.0»Den Text über und unter dem Objekt plazieren.");
            _tglBtnObjArrangeWrapTopBot.TooltipTitle = GetTranslation("«i7.4.0»Oben und unten"); ;
            _tglBtnObjArrangeWrapTopBot.TooltipDescription = GetTranslation("«i7.4.0»Der Text über und unter dem Objekt plazieren.");

            _tglBtnObjArrangeWrapSquare = new RibbonToggleButton(_ribbonMain, 9016);
            _tglBtnObjArrangeWrapSquare.Label = GetTranslation("«i7.4.0»Quadrat");
            _tglBtnObjArrangeWrapSquare.LabelDescription = GetTranslation("«i7.4.0»Den Text um den Rand des Bildes laufen lassen."); ;
            _tglBtnObjArrangeWrapSquare.TooltipTitle = GetTranslation("«i7.4.0»Quadrat");
            _tglBtnObjArrangeWrapSquare.TooltipDescription = GetTranslation("«i7.4.0»Den Text um den Rand des Bildes laufen lassen."); ;

            _tglBtnObjArrangeWrapBehind = new RibbonToggleButton(_ribbonMain, 9017);
            _tglBtnObjArrangeWrapBehind.Label = GetTranslation("«i7.4.0»Hinter dem Text");
            _tglBtnObjArrangeWrapBehind.LabelDescription = GetTranslation("«i7.4.0»Das Bild hinter dem Text plazieren.");
            _tglBtnObjArrangeWrapBehind.TooltipTitle = GetTranslation("«i7.4.0»Hinter dem Text");
            _tglBtnObjArrangeWrapBehind.TooltipDescription = GetTranslation("«i7.4.0»Das Bild hinter dem Text plazieren.");

            _tglBtnObjArrangeWrapInFront = new RibbonToggleButton(_ribbonMain, 9018);
            _tglBtnObjArrangeWrapInFront.Label = GetTranslation("«i7.4.0»Vor dem Text");
            _tglBtnObjArrangeWrapInFront.LabelDescription = GetTranslation("«i7.4.0»Das Bild vor dem Text plazieren.");
            _tglBtnObjArrangeWrapInFront.TooltipTitle = GetTranslation("«i7.4.0»Vor dem Text");
            _tglBtnObjArrangeWrapInFront.TooltipDescription = GetTranslation("«i7.4.0»Das Bild vor dem Text plazieren.");
            
            // The name and ID buttons, 9021 and 9022, are the last items created, and both get
            // handlers in AttachRibbonEvents_TabGrpObjectTools.
            _btnObjectName = new RibbonButton(_ribbonMain, 9021);
            _btnObjectName.Label = GetTranslation("«i7.4.0»Objektname");
            _btnObjectName.LabelDescription = GetTranslation("«i7.4.0»Setzt den ausgewählten Objektnamen.");
            _btnObjectName.TooltipTitle = GetTranslation("«i7.4.0»Objektname");
            _btnObjectName.TooltipDescription = GetTranslation("«i7.4.0»Setzt den ausgewählten Objektnamen.");
            
            _btnObjectID = new RibbonButton(_ribbonMain, 9022);
            _btnObjectID.Label = GetTranslation("«i7.4.0»Objekt ID");
            _btnObjectID.LabelDescription = GetTranslation("«i7.4.0»Setzt die ausgewählte Objekt ID.");
            _btnObjectID.TooltipTitle = GetTranslation("«i7.4.0»Objekt ID");
            _btnObjectID.TooltipDescription = GetTranslation("«i7.4.0»Setzt die ausgewählte Objekt ID.");   
        }

        /// <summary>
        /// Subscribes one handler per actionable command. It must follow
        /// CreateRibbonItems_TabGrpObjectTools, because every field used here is null until that
        /// method assigns it. Calling it a second time would subscribe each handler again, so each
        /// action would run twice per click.
        /// </summary>
        void AttachRibbonEvents_TabGrpObjectTools()
        {
            _btnObjectProperties.ExecuteEvent += BtnObjectProperties_ExecuteEvent;

            _btnObjArrangeSendToBack.ExecuteEvent += BtnObjArrangeSendToBack_ExecuteEvent;
            _btnObjArrangeSendBackward.ExecuteEvent += BtnObjArrangeSendBackward_ExecuteEvent;
            _btnObjArrangeBringForward.ExecuteEvent += BtnObjArrangeBringForward_ExecuteEvent;
            _btnObjArrangeBringToFront.ExecuteEvent += BtnObjArrangeBringToFront_ExecuteEvent;
            _btnObjArrangeBehindText.ExecuteEvent += BtnObjArrangeBehindText_ExecuteEvent;
            _btnObjArrangeInFrontOfText.ExecuteEvent += BtnObjArrangeInFrontOfText_ExecuteEvent;

            _btnObjArrangeAlignLeft.ExecuteEvent += BtnObjArrangeAlignLeft_ExecuteEvent;
            _btnObjArrangeAlignCenter.ExecuteEvent += BtnObjArrangeAlignCenter_ExecuteEvent;
            _btnObjArrangeAlignRight.ExecuteEvent += BtnObjArrangeAlignRight_ExecuteEvent;

            _tglBtnObjArrangeWrapInLine.ExecuteEvent += TglBtnObjArrangeWrapInLine_ExecuteEvent;
            _tglBtnObjArrangeWrapTopBot.ExecuteEvent += TglBtnObjArrangeWrapTopBot_ExecuteEvent;
            _tglBtnObjArrangeWrapSquare.ExecuteEvent += TglBtnObjArrangeWrapSquare_ExecuteEvent;
            _tglBtnObjArrangeWrapBehind.ExecuteEvent += TglBtnObjArrangeWrapBehind_ExecuteEvent;
            _tglBtnObjArrangeWrapInFront.ExecuteEvent += TglBtnObjArrangeWrapInFront_ExecuteEvent;
            
            _btnObjectName.ExecuteEvent += BtnObjectName_ExecuteEvent;
            _btnObjectID.ExecuteEvent += BtnObjectID_ExecuteEvent;
        }
        
        #endregion

        #region Misc Methods

        /// <summary>
        /// Shows the contextual tab only when a frame is selected and drawing mode is off. For
        /// example, a selected drawing frame with _bDrawingActivated true hides the tab. The toggle
        /// refresh runs either way, so the wrap buttons already reflect the selection when the tab
        /// reappears.
        /// </summary>
        private void UpdateContextualObjectTabGroup()
        {
            _tabGroupObjectTools.ContextAvailable = (_objSel != null && _bDrawingActivated == false) ? ContextAvailability.Available : ContextAvailability.NotAvailable;
            
            UpdateTextWrapToggleBtns();
        }

        /// <summary>
        /// Refreshes the shared selection fields. A frame passed as argument takes precedence;
        /// otherwise the text control is asked for its selected frame. _objSelPrev and _drwFrmPrev
        /// keep the values from before the call, so the old and new selection can be compared
        /// afterwards.
        /// </summary>
        private void GetSelectedObject(TXTextControl.FrameBase frame = null)
        {
            // The old selection is saved before _objSel is cleared, so it survives even when no
            // new frame is found.
            _objSelPrev = _objSel;
            _objSel = null;

            if (frame != null)
                _objSel = frame;

            // Frames.GetItem is wrapped in an empty catch, so a failed lookup leaves _objSel null.
            // UpdateContextualObjectTabGroup and GetSelectedObjInsMode treat null as no selection.
            if (_objSel == null)
            {
                //Get selected frame from TX control
                try { _objSel = _textControl.Frames.GetItem(); }
                catch { }      //just catching the "no frame selected" exception here
            }

            // Manage 'DrawingActivated' mode
            _drwFrmPrev = _drwFrmCur;

            // Only a DrawingFrame becomes the current drawing frame. Any other selection, or none,
            // clears it and forces _bDrawingActivated to false, so drawing mode never outlasts the
            // selection of a drawing frame.
            if (_objSel != null && _objSel is TXTextControl.DataVisualization.DrawingFrame)
            {
                _drwFrmCur = (TXTextControl.DataVisualization.DrawingFrame)_objSel;
            }
            else
            {
                _drwFrmCur = null;

                // Reset
                _bDrawingActivated = false;
            }
        }

        /// <summary>
        /// Returns only the wrap and z-order part of the selected frame's insertion mode by masking
        /// out the FixedOnPage and MoveWithText anchoring flags. With no selection it reports
        /// AsCharacter, which leads to the in-line toggle being checked.
        /// </summary>
        private TXTextControl.FrameInsertionMode GetSelectedObjInsMode()
        {
            if (_objSel == null)
                return TXTextControl.FrameInsertionMode.AsCharacter;

            // For example, FixedOnPage | DisplaceText becomes DisplaceText, which
            // UpdateTextWrapToggleBtns maps to the square toggle. A value that still holds more
            // than one wrap flag matches none of its cases.
            TXTextControl.FrameInsertionMode zIndex = _objSel.InsertionMode & ~(TXTextControl.FrameInsertionMode.FixedOnPage | TXTextControl.FrameInsertionMode.MoveWithText);

            return zIndex;
        }

        /// <summary>
        /// All wrap toggles are cleared first, so at most one ends up checked. If the masked mode
        /// matches none of the five cases, all five stay unchecked.
        /// </summary>
        private void UpdateTextWrapToggleBtns()
        {
            UntoggleTextWrapTglBtns();

            switch (GetSelectedObjInsMode())
            {
                case TXTextControl.FrameInsertionMode.AsCharacter:
                    _tglBtnObjArrangeWrapInLine.BooleanValue = true;
                    break;

                case TXTextControl.FrameInsertionMode.AboveTheText:
                    _tglBtnObjArrangeWrapInFront.BooleanValue = true;
                    break;

                case TXTextControl.FrameInsertionMode.DisplaceCompleteLines:
                    _tglBtnObjArrangeWrapTopBot.BooleanValue = true;
                    break;

                case TXTextControl.FrameInsertionMode.DisplaceText:
                    _tglBtnObjArrangeWrapSquare.BooleanValue = true;
                    break;

                case TXTextControl.FrameInsertionMode.BelowTheText:
                    _tglBtnObjArrangeWrapBehind.BooleanValue = true;
                    break;
            }
        }

        /// <summary>
        /// Applies a mode chosen from a menu item to the current selection. It does nothing if the
        /// sender is not a ToolStripMenuItem or is already checked, so picking the active choice
        /// again skips the update. Only the clicked item's check mark is changed here.
        /// </summary>
        private void SetSelectedObjectInsertionMode(object mnuItem, TXTextControl.FrameInsertionMode insMode)
        {
            System.Windows.Forms.ToolStripMenuItem mnu = mnuItem as System.Windows.Forms.ToolStripMenuItem;

            if (mnu == null || mnu.Checked == true)
                return;

            SetObjectInsertionMode(_objSel, insMode);

            mnu.Checked = true;
        }
        /// <summary>
        /// Changes a frame's insertion mode while keeping how it is anchored, then refreshes the
        /// tab and the toggles. A null frame is ignored.
        /// </summary>
        private void SetObjectInsertionMode(TXTextControl.FrameBase obj, TXTextControl.FrameInsertionMode insMode)
        {
            if (obj == null)
                return;

            // In-line placement replaces the whole mode, which drops any FixedOnPage or
            // MoveWithText flag.
            if (insMode == TXTextControl.FrameInsertionMode.AsCharacter)
            {
                obj.InsertionMode = insMode;
                UpdateContextualObjectTabGroup();
                return;
            }

            // Keeps only the anchoring flags of the current mode, to be combined with the new wrap
            // mode.
            TXTextControl.FrameInsertionMode z = obj.InsertionMode & (TXTextControl.FrameInsertionMode.FixedOnPage | TXTextControl.FrameInsertionMode.MoveWithText);

            // A frame leaving in-line placement has no anchoring flag, so it is pinned to the page
            // by default. For example, an AsCharacter frame set to BelowTheText becomes
            // FixedOnPage | BelowTheText. A frame with MoveWithText | DisplaceText set to
            // AboveTheText becomes MoveWithText | AboveTheText.
            if (z == 0)
                z = TXTextControl.FrameInsertionMode.FixedOnPage;

            obj.InsertionMode = z | insMode;
            UpdateContextualObjectTabGroup();
        }

        /// <summary>
        /// The chained assignment sets all five wrap toggles to false in one statement.
        /// </summary>
        private void UntoggleTextWrapTglBtns()
        {
            _tglBtnObjArrangeWrapBehind.BooleanValue =
            _tglBtnObjArrangeWrapInFront.BooleanValue =
            _tglBtnObjArrangeWrapInLine.BooleanValue =
            _tglBtnObjArrangeWrapSquare.BooleanValue =
            _tglBtnObjArrangeWrapTopBot.BooleanValue = false;
        }

        /// <summary>
        /// Lets the user edit a frame's numeric ID in an input box. A null frame is ignored, and
        /// cancelling the box changes nothing.
        /// </summary>
        private void SetObjectID(TXTextControl.FrameBase obj)
        {
            if (obj == null)
                return;

            string strID = "";

            // Only a positive ID is prefilled. For example, ID 12 appears as "12", while ID 0 or a
            // negative ID leaves the field blank.
            if (obj.ID > 0)
                strID = obj.ID.ToString();

            if (InputBoxDialog.ShowInputBox("Object ID", ref strID, this))
            {
                int id = 0;

                // Any text int.TryParse accepts is assigned, including 0 and negative numbers.
                // Blank or non-numeric input, including a blank field left untouched, shows an
                // information message instead.
                if (int.TryParse(strID, out id))
                {
                    // If the frame rejects the value by throwing, the exception message is shown
                    // in an error-icon box titled with the product name instead of propagating.
                    try
                    {
                        obj.ID = id;
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else
                    System.Windows.Forms.MessageBox.Show(GetTranslation("«i7.4.0»Es wird ein gültiger Integerwert benötigt."), this.ProductName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
