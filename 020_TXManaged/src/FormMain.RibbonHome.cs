/*
 * Builds the Extras ribbon tab and keeps the Home tab's ribbon controls in step with a TX Text
 * Control editor in both directions. Command handlers read the control that was used, map its
 * command ID through small enums to a formatting value, and write that value to
 * _textControl.InputFormat or to the selection's paragraph format. The InputFormat_*Changed
 * handlers work the other way: they read the current input format and set the matching toggle
 * button, checkbox, gallery selection or font control. Alignment, text direction and line spacing
 * act like radio groups, and a click on the pressed member presses it again.
 * CreateRibbonItems_TabExtras must run before AttachRibbonEvents_TabExtras, which subscribes to
 * the fields it assigns.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using TXTextControl.DocumentServer;
using RibbonLib;
using RibbonLib.Controls.Events;
using RibbonLib.Controls;
using RibbonLib.Interop;
namespace TXManaged
{
    public partial class FormMain : Form
    {
        #region extras tab
        /// <summary>
        /// Creates the ribbon wrappers for the Extras tab. Each wrapper is tied to a ribbon command
        /// by the numeric ID passed along with _ribbonMain, so every ID must match a command in the
        /// ribbon markup. All labels and tooltips go through GetTranslation.
        /// </summary>
        private void CreateRibbonItems_TabExtras()
        {
            _tabExtras = new RibbonTab(_ribbonMain, 21001u)
            {
                Label = GetTranslation("«i7.4.0»Extras"),
                TooltipTitle = string.Empty
            };

            _btnPitAttributes = new RibbonButton(_ribbonMain, 21101u)
            {
                Label = GetTranslation("«i7.4.0»Attribute einfügen"),
                TooltipTitle = GetTranslation("«i7.4.0»Attribute einfügen"),
                TooltipDescription = GetTranslation("«i7.4.0»pit - Attribute als Platzhalter einfügen")
            };

            // The spell check button starts with Enabled set to false, so the ribbon shows it
            // greyed out until Enabled is set to true.
            _btnSPellCheck = new RibbonButton(_ribbonMain, 21201u)
            {
                Label = GetTranslation("«i7.4.0»Rechtschreibprüfung"),
                TooltipTitle = GetTranslation("«i7.4.0»Rechtschreibprüfung"),
                TooltipDescription = GetTranslation("«i7.4.0»Die Rechtschreibprüfung starten."),
                Enabled = false
            };

            // The toggle's pressed state is read and acted on by
            // BtnExtrasEnableSpellCheck_ExecuteEvent, which is subscribed in
            // AttachRibbonEvents_TabExtras.
            _tglBtnEnableSpellCheck = new RibbonToggleButton(_ribbonMain, 21202u)
            {
                Label = GetTranslation("«i7.4.0»Rechtschreibprüfung aktivieren")
            };

            // Groups take their own command IDs and only carry a label. Which buttons a group
            // holds is set by the ribbon markup, not here.
            _grpExtrasAttributes = new RibbonGroup(_ribbonMain, 21002u)
            {
                Label = GetTranslation("«i7.4.0»Attribute")
            };

            _grpExtrasSpellCheck = new RibbonGroup(_ribbonMain, 21010u)
            {
                Label = GetTranslation("«i7.4.0»Rechtschreibprüfung")
            };

            _grpExtrasSum = new RibbonGroup(_ribbonMain, 21003u)
            {
                Label = GetTranslation("«i7.4.0»Summe")
            };

            _btnSum = new RibbonButton(_ribbonMain, 21150u)
            {
                Label = GetTranslation("«i7.4.0»Summe einfügen"),
                TooltipTitle = GetTranslation("«i7.4.0»Summe einfügen"),
                TooltipDescription = GetTranslation("«i7.4.0»Einen Summenplatzhalter einfügen")
            };

            // The three sum variants set LabelDescription together with a TooltipTitle, and they
            // have no TooltipDescription.
            _btnSumTotal = new RibbonButton(_ribbonMain, 21151u)
            {
                Label = GetTranslation("«i7.4.0»Gesamtsumme"),
                LabelDescription = GetTranslation("«i7.4.0»Einen Platzhalter für eine Gesamtsumme einfügen."),
                TooltipTitle = GetTranslation("«i7.4.0»Einen Platzhalter für eine Gesamtsumme einfügen.")
            };

            _btnSumPageTotal = new RibbonButton(_ribbonMain, 21152u)
            {
                Label = GetTranslation("«i7.4.0»Teilsumme"),
                LabelDescription = GetTranslation("«i7.4.0»Einen Platzhalter für eine Teilsumme einfügen."),
                TooltipTitle = GetTranslation("«i7.4.0»Einen Platzhalter für eine Teilsumme einfügen.")
            };

            _btnSumSubTotal = new RibbonButton(_ribbonMain, 21153u)
            {
                Label = GetTranslation("«i7.4.0»Zwischensumme"),
                LabelDescription = GetTranslation("«i7.4.0»Einen Platzhalter für eine Zwischensumme einfügen."),
                TooltipTitle = GetTranslation("«i7.4.0»Einen Platzhalter für eine Zwischensumme einfügen.")
            };
        }

        /// <summary>
        /// Subscribes the Extras handlers. It dereferences the fields assigned in
        /// CreateRibbonItems_TabExtras, so calling it first would throw a NullReferenceException.
        /// </summary>
        private void AttachRibbonEvents_TabExtras()
        {
            _btnPitAttributes.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnExtrasPitAttributes_ExecuteEvent);

            _btnSPellCheck.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnExtrasSpellCheck_ExecuteEvent);

            _tglBtnEnableSpellCheck.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnExtrasEnableSpellCheck_ExecuteEvent);

            // The total, page total and subtotal buttons share one handler, so any difference
            // between them has to come from the sender passed to BtnExtrasSum_ExecuteEvent.
            _btnSumTotal.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnExtrasSum_ExecuteEvent);

            _btnSumPageTotal.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnExtrasSum_ExecuteEvent);

            _btnSumSubTotal.ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnExtrasSum_ExecuteEvent);
        }

        /// <summary>
        /// Registers each dictionary the spell checker lists as available. A dictionary is added
        /// only when Dictionaries.GetItem finds no entry with that name, so calling this again adds
        /// no duplicates. Any exception reaches the caller unchanged.
        /// </summary>
        private void LoadSpellCheckDictionaries()
        {
            try
            {
                foreach (string dictionaryName in _txSpellHelper.GetSpellChecker().AvailableDictionaries)
                {
                    // The dictionary object is built before the lookup, so one is created for
                    // every available name, including names that are already registered.
                    TXTextControl.Proofing.OpenOfficeDictionary dictionary = new TXTextControl.Proofing.OpenOfficeDictionary(dictionaryName);

                    if (null == _txSpellHelper.GetSpellChecker().Dictionaries.GetItem(dictionaryName))
                    {
                        _txSpellHelper.GetSpellChecker().Dictionaries.Add(dictionary);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region input format changes
        /// <summary>
        /// Each frame-line handler copies one InputFormat flag into a fixed slot of _tglBtnsBorder:
        /// 0 left, 1 top, 2 right, 3 bottom, 4 box, 5 all, 6 inner horizontal, 7 inner vertical.
        /// </summary>
        private void InputFormat_TopFrameLineChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[1].BooleanValue = _textControl.InputFormat.TopFrameLine;
        }

        /// <summary>
        /// A format whose integer value is 0 untoggles the multilevel split button and also clears
        /// its gallery selection.
        /// </summary>
        private void InputFormat_StructuredListFormatChanged(object sender, EventArgs e)
        {
            TXTextControl.NumberFormat numberFormat = _textControl.InputFormat.StructuredListFormat;

            SelectNumberedListGalleryItem(_spltBtnGlryMultilvl, 0 != (int)numberFormat, numberFormat);
        }

        private void InputFormat_StructuredListChanged(object sender, EventArgs e)
        {
            // A null StructuredList value is shown as not toggled.
            _spltBtnGlryMultilvl.BooleanValue = _textControl.InputFormat.StructuredList ?? false;
        }

        /// <summary>
        /// Maps a NumberFormat to a gallery position by its integer value: 3 to 0, 5 to 1, 4 to 2,
        /// 6 to 3, 7 to 4, and 0 to uint.MaxValue, which the Windows Ribbon treats as no selected
        /// item. For example, a format with value 5 selects the second item. For any other value,
        /// BooleanValue is still updated but SelectedItem keeps its previous value. The
        /// numbered-list and multilevel galleries both use this method, so both read positions in
        /// the same order.
        /// </summary>
        private static void SelectNumberedListGalleryItem(RibbonSplitButtonGallery glry, bool isToggled, TXTextControl.NumberFormat fmt)
        {
            glry.BooleanValue = isToggled;

            switch ((int)fmt)
            {
                case 0:
                    glry.SelectedItem = uint.MaxValue;
                    break;

                case 3:
                    glry.SelectedItem = 0;
                    break;

                case 5:
                    glry.SelectedItem = 1;
                    break;

                case 4:
                    glry.SelectedItem = 2;
                    break;

                case 6:
                    glry.SelectedItem = 3;
                    break;

                case 7:
                    glry.SelectedItem = 4;
                    break;
            }
        }

        private void InputFormat_RightFrameLineChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[2].BooleanValue = _textControl.InputFormat.RightFrameLine;
        }

        private void InputFormat_RightAlignedChanged(object sender, EventArgs e)
        {
            // The alignment properties are nullable, and comparing with true turns null into
            // false, so the button is released when no value is reported. Slots in
            // _tglBtnsHorAlign: 0 left, 1 centred, 2 right, 3 justified.
            _tglBtnsHorAlign[2].BooleanValue = (true == _textControl.InputFormat.RightAligned);
        }

        /// <summary>
        /// Same logic as the multilevel handler, applied to the numbered-list gallery
        /// _spltBtnGlryOL.
        /// </summary>
        private void InputFormat_NumberedListFormatChanged(object sender, EventArgs e)
        {
            TXTextControl.NumberFormat numberFormat = _textControl.InputFormat.NumberedListFormat;

            SelectNumberedListGalleryItem(_spltBtnGlryOL, 0 != (int)numberFormat, numberFormat);
        }

        private void InputFormat_NumberedListChanged(object sender, EventArgs e)
        {
            _spltBtnGlryOL.BooleanValue = _textControl.InputFormat.NumberedList ?? false;
        }

        /// <summary>
        /// Picks the line-spacing preset that matches the current value, which is a percentage. 100
        /// selects box 0 (1.00), 115 selects box 1, 150 box 2, 200 box 3, 250 box 4 and 300 box 5.
        /// </summary>
        private void InputFormat_LineSpacingChanged(object sender, EventArgs e)
        {
            RibbonCheckBox checkbox = null;
            int? lineSpacing = _textControl.InputFormat.LineSpacing;

            // A null spacing, or any value that is not a preset such as 120, leaves checkbox null,
            // so no box is set to true below.
            if (lineSpacing.HasValue)
            {
                switch (lineSpacing.Value)
                {
                    case 100:
                        checkbox = _chkBoxesLineSpace[0];
                        break;

                    case 115:
                        checkbox = _chkBoxesLineSpace[1];
                        break;

                    case 150:
                        checkbox = _chkBoxesLineSpace[2];
                        break;

                    case 200:
                        checkbox = _chkBoxesLineSpace[3];
                        break;

                    case 250:
                        checkbox = _chkBoxesLineSpace[4];
                        break;

                    case 300:
                        checkbox = _chkBoxesLineSpace[5];
                        break;
                }
            }

            // UntoggleCheckboxes receives the matched box, or null when nothing matched, before
            // the match is pressed.
            UntoggleCheckboxes(_chkBoxesLineSpace, checkbox);

            if (null != checkbox)
            {
                checkbox.BooleanValue = true;
            }
        }

        private void InputFormat_LeftFrameLineChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[0].BooleanValue = _textControl.InputFormat.LeftFrameLine;
        }

        private void InputFormat_LeftAlignedChanged(object sender, EventArgs e)
        {
            _tglBtnsHorAlign[0].BooleanValue = (true == _textControl.InputFormat.LeftAligned);
        }

        private void InputFormat_JustifiedChanged(object sender, EventArgs e)
        {
            _tglBtnsHorAlign[3].BooleanValue = (true == _textControl.InputFormat.Justified);
        }

        private void InputFormat_InnerVerticalFrameLinesChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[7].BooleanValue = _textControl.InputFormat.InnerVerticalFrameLines;
        }

        private void InputFormat_InnerHorizontalFrameLinesChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[6].BooleanValue = _textControl.InputFormat.InnerHorizontalFrameLines;
        }

        private void InputFormat_CenteredChanged(object sender, EventArgs e)
        {
            _tglBtnsHorAlign[1].BooleanValue = (true == _textControl.InputFormat.Centered);
        }

        /// <summary>
        /// A null BulletedList value is shown as not toggled, in the same way as the numbered and
        /// multilevel lists.
        /// </summary>
        private void InputFormat_BulletedListChanged(object sender, EventArgs e)
        {
            _spltBtnGlryUL.BooleanValue = _textControl.InputFormat.BulletedList ?? false;
        }

        /// <summary>
        /// Maps the current bullet character to a bullet gallery position, the reverse of
        /// SetBulletChar. Each character written there selects the index of the image added for it
        /// in SplitBtnGalleryUL_ItemsSourceReady: disc 0, dash 1, asterisk 2, diamond 3, arrow 4.
        /// </summary>
        private void InputFormat_BulletCharacterChanged(object sender, EventArgs e)
        {
            char? bulletCharacter = _textControl.InputFormat.BulletCharacter;

            // A null bullet character clears the gallery selection with uint.MaxValue and returns
            // early.
            if (!bulletCharacter.HasValue)
            {
                _spltBtnGlryUL.SelectedItem = uint.MaxValue;
                return;
            }

            // A character outside the five known ones leaves the previous selection in place.
            switch (bulletCharacter.Value)
            {
                case '·':
                    _spltBtnGlryUL.SelectedItem = 0;
                    break;

                case '-':
                    _spltBtnGlryUL.SelectedItem = 1;
                    break;

                case '*':
                    _spltBtnGlryUL.SelectedItem = 2;
                    break;

                case '¨':
                    _spltBtnGlryUL.SelectedItem = 3;
                    break;

                case '®':
                    _spltBtnGlryUL.SelectedItem = 4;
                    break;
            }
        }

        private void InputFormat_BoxFrameChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[4].BooleanValue = _textControl.InputFormat.BoxFrame;
        }

        private void InputFormat_BottomFrameLineChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[3].BooleanValue = _textControl.InputFormat.BottomFrameLine;
        }

        private void InputFormat_AllFrameLinesChanged(object sender, EventArgs e)
        {
            _tglBtnsBorder[5].BooleanValue = _textControl.InputFormat.AllFrameLines;
        }

        /// <summary>
        /// Refreshes the style selector through SelectCurrentStyleItem each time the style name
        /// changes.
        /// </summary>
        private void InputFormat_StyleNameChanged(object sender, EventArgs e)
        {
            SelectCurrentStyleItem();
        }

        /// <summary>
        /// Each font handler first writes the new value into _fntCntrlState and then copies that
        /// stored value to _fntCntrl, so the state object and the control hold the same value.
        /// </summary>
        private void InputFormat_UnderlineChanged(object sender, EventArgs e)
        {
            _fntCntrlState.Underline = FontUnderlineFromNullableBool(_textControl.InputFormat.Underline);
            _fntCntrl.Underline = _fntCntrlState.Underline;
        }

        private void InputFormat_TextColorChanged(object sender, EventArgs e)
        {
            // A null colour falls back to the system WindowText colour. The background handler
            // below falls back to the system Window colour instead.
            Color? textColor = _textControl.InputFormat.TextColor;
            _fntCntrlState.ForegroundColor = textColor ?? Color.FromKnownColor(KnownColor.WindowText);
            _fntCntrl.ForegroundColor = _fntCntrlState.ForegroundColor;
        }

        private void InputFormat_TextBackColorChanged(object sender, EventArgs e)
        {
            Color? textBackColor = _textControl.InputFormat.TextBackColor;
            _fntCntrlState.BackgroundColor = textBackColor ?? Color.FromKnownColor(KnownColor.Window);
            _fntCntrl.BackgroundColor = _fntCntrlState.BackgroundColor;
        }

        private void InputFormat_SuperscriptChanged(object sender, EventArgs e)
        {
            // Superscript and subscript share VerticalPositioning. This handler sets SuperScript
            // when the flag is true, and NotSet when it is false or null.
            if (true == _textControl.InputFormat.Superscript)
            {
                _fntCntrlState.VerticalPositioning = FontVerticalPosition.SuperScript;
            }
            else
            {
                _fntCntrlState.VerticalPositioning = FontVerticalPosition.NotSet;
            }

            _fntCntrl.VerticalPositioning = _fntCntrlState.VerticalPositioning;
        }

        private void InputFormat_SubscriptChanged(object sender, EventArgs e)
        {
            // The result depends only on Subscript, so the value written last by either of the two
            // handlers is the one _fntCntrl shows.
            if (true == _textControl.InputFormat.Subscript)
            {
                _fntCntrlState.VerticalPositioning = FontVerticalPosition.SubScript;
            }
            else
            {
                _fntCntrlState.VerticalPositioning = FontVerticalPosition.NotSet;
            }

            _fntCntrl.VerticalPositioning = _fntCntrlState.VerticalPositioning;
        }

        private void InputFormat_StrikeoutChanged(object sender, EventArgs e)
        {
            // FontPropsFromNullableBool converts the nullable flag in the same way for strikeout,
            // italic and bold.
            _fntCntrlState.Strikethrough = FontPropsFromNullableBool(_textControl.InputFormat.Strikeout);
            _fntCntrl.Strikethrough = _fntCntrlState.Strikethrough;
        }

        private void InputFormat_ItalicChanged(object sender, EventArgs e)
        {
            _fntCntrlState.Italic = FontPropsFromNullableBool(_textControl.InputFormat.Italic);
            _fntCntrl.Italic = _fntCntrlState.Italic;
        }

        private void InputFormat_FontSizeChanged(object sender, EventArgs e)
        {
            // Returns without touching _fntCntrlState or _fntCntrl while _bInFontCntrlPreviewEvent
            // is set.
            if (_bInFontCntrlPreviewEvent)
            {
                return;
            }

            // font size is given in twips
            _fntCntrlState.Size = _textControl.InputFormat.FontSize.HasValue ? (decimal)_textControl.InputFormat.FontSize.Value / 20m : 0m;
            // The division converts twips to points, so 240 twips / 20 = 12 points. A null font
            // size is stored as 0.
            _fntCntrl.Size = _fntCntrlState.Size;
        }

        private void InputFormat_FontFamilyChanged(object sender, EventArgs e)
        {
            // Uses the same _bInFontCntrlPreviewEvent guard as the size handler.
            if (_bInFontCntrlPreviewEvent)
            {
                return;
            }

            // A null font family is stored as an empty string instead of null.
            _fntCntrlState.Family = _textControl.InputFormat.FontFamily ?? string.Empty;
            _fntCntrl.Family = _fntCntrlState.Family;
        }

        private void InputFormat_BoldChanged(object sender, EventArgs e)
        {
            _fntCntrlState.Bold = FontPropsFromNullableBool(_textControl.InputFormat.Bold);
            _fntCntrl.Bold = _fntCntrlState.Bold;
        }
        #endregion


        #region text direction
        /// <summary>
        /// Makes the LTR and RTL buttons act as a radio group. Pressing one releases the other
        /// (_tglBtnsTextDir slot 0 is LTR, slot 1 is RTL) and then applies the chosen direction.
        /// </summary>
        private void TglBtnsTextDir_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonToggleButton toggleButton = sender as RibbonToggleButton;

            if (null != toggleButton)
            {
                if (toggleButton.BooleanValue)
                {
                    switch ((RibbonMarkupCommand_TabHome)toggleButton.CommandID)
                    {
                        case RibbonMarkupCommand_TabHome.cmdTglBtnTextDirLTR:
                            _tglBtnsTextDir[1].BooleanValue = false;
                            TextDirButtonPressed(TextDirButton.LTR);
                            break;
                        case RibbonMarkupCommand_TabHome.cmdTglBtnTextDirRTL:
                            _tglBtnsTextDir[0].BooleanValue = false;
                            TextDirButtonPressed(TextDirButton.RTL);
                            break;
                    }
                }
                else
                {
                    // This branch runs when the click released the button that was already
                    // pressed. Pressing it again keeps one direction shown and leaves the document
                    // unchanged.
                    toggleButton.BooleanValue = true;
                }
            }
        }
        
        /// <summary>
        /// Sets the direction of the selected paragraphs, then mirrors their alignment: Left
        /// becomes Right and Right becomes Left, while any other alignment is left as it is. For
        /// example, a left-aligned paragraph switched to RTL ends up right-aligned. The swap runs
        /// on every call, whatever direction the paragraphs had before.
        /// </summary>
        private void TextDirButtonPressed(TextDirButton textDirButton)
        {
            switch (textDirButton)
            {
                case TextDirButton.LTR:
                    _textControl.Selection.ParagraphFormat.Direction = TXTextControl.Direction.LeftToRight;                    

                    break;

                case TextDirButton.RTL:
                    _textControl.Selection.ParagraphFormat.Direction = TXTextControl.Direction.RightToLeft;                  
                    break;
            }
            switch(_textControl.Selection.ParagraphFormat.Alignment)
            {
                case TXTextControl.HorizontalAlignment.Left:
                    _textControl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;
                    break;
                case TXTextControl.HorizontalAlignment.Right:
                    _textControl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                    break;
            }
           
        }
        #endregion


        #region frame
        /// <summary>
        /// Border toggles are independent of each other. The button's new state, on or off, is
        /// passed straight through, so releasing a button removes that frame line.
        /// </summary>
        private void TglBtnsBorder_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonToggleButton tgl = sender as RibbonToggleButton;
            if (null != tgl)
            {
                switch ((RibbonMarkupCommand_TabHome)tgl.CommandID)
                {
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderLeft:
                        BorderButtonPressed(BorderButton.Left, tgl.BooleanValue);

                        break;
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderTop:
                        BorderButtonPressed(BorderButton.Top, tgl.BooleanValue);

                        break;
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderRight:
                        BorderButtonPressed(BorderButton.Right, tgl.BooleanValue);

                        break;
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderBottom:
                        BorderButtonPressed(BorderButton.Bottom, tgl.BooleanValue);

                        break;
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderOutside:
                        BorderButtonPressed(BorderButton.Outside, tgl.BooleanValue);

                        break;
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderAll:
                        BorderButtonPressed(BorderButton.All, tgl.BooleanValue);

                        break;
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderInsideHor:
                        BorderButtonPressed(BorderButton.InsideHor, tgl.BooleanValue);

                        break;
                    case RibbonMarkupCommand_TabHome.cmdTglBtnBorderInsideVert:
                        BorderButtonPressed(BorderButton.InsideVert, tgl.BooleanValue);

                        break;
                }
            }
        }

        /// <summary>
        /// Writes one frame flag of the input format. Outside maps to BoxFrame and All maps to
        /// AllFrameLines.
        /// </summary>
        private void BorderButtonPressed(BorderButton borderButton, bool toggled)
        {
            switch (borderButton)
            {
                case BorderButton.Left:
                    _textControl.InputFormat.LeftFrameLine = toggled;
                    break;

                case BorderButton.Top:
                    _textControl.InputFormat.TopFrameLine = toggled;
                    break;

                case BorderButton.Right:
                    _textControl.InputFormat.RightFrameLine = toggled;
                    break;

                case BorderButton.Bottom:
                    _textControl.InputFormat.BottomFrameLine = toggled;
                    break;

                case BorderButton.Outside:
                    _textControl.InputFormat.BoxFrame = toggled;
                    break;

                case BorderButton.All:
                    _textControl.InputFormat.AllFrameLines = toggled;
                    break;

                case BorderButton.InsideHor:
                    _textControl.InputFormat.InnerHorizontalFrameLines = toggled;
                    break;

                case BorderButton.InsideVert:
                    _textControl.InputFormat.InnerVerticalFrameLines = toggled;
                    break;
            }
        }
        #endregion


        #region line spacing
        /// <summary>
        /// The line-spacing checkboxes behave as a radio group. A newly checked box is passed to
        /// UntoggleCheckboxes and then applied. Unchecking the active box checks it again and
        /// changes nothing.
        /// </summary>
        private void TglBtnsLineSpace_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonCheckBox checkbox = sender as RibbonCheckBox;

            if (null != checkbox)
            {
                RibbonMarkupCommand_TabHome commandID = (RibbonMarkupCommand_TabHome)(checkbox).CommandID;

                if (checkbox.BooleanValue)
                {
                    UntoggleCheckboxes(_chkBoxesLineSpace, checkbox);

                    switch (commandID)
                    {
                        case RibbonMarkupCommand_TabHome.cmdChkBoxLnSpace_1_00:
                            LineSpaceButtonPressed(LineSpaceChkBox._1_00);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdChkBoxLnSpace_1_15:
                            LineSpaceButtonPressed(LineSpaceChkBox._1_15);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdChkBoxLnSpace_1_50:
                            LineSpaceButtonPressed(LineSpaceChkBox._1_50);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdChkBoxLnSpace_2_00:
                            LineSpaceButtonPressed(LineSpaceChkBox._2_00);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdChkBoxLnSpace_2_50:
                            LineSpaceButtonPressed(LineSpaceChkBox._2_50);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdChkBoxLnSpace_3_00:
                            LineSpaceButtonPressed(LineSpaceChkBox._3_00);
                            break;

                    }
                }
                else
                {
                    checkbox.BooleanValue = true;
                }
            }
        }

        /// <summary>
        /// Line spacing is stored as a percentage, so the 1.15 preset writes 115. These values are
        /// the ones InputFormat_LineSpacingChanged maps back to checkboxes.
        /// </summary>
        private void LineSpaceButtonPressed(LineSpaceChkBox lineSpaceBtn)
        {
            switch (lineSpaceBtn)
            {
                case LineSpaceChkBox._1_00:
                    _textControl.InputFormat.LineSpacing = 100;
                    break;

                case LineSpaceChkBox._1_15:
                    _textControl.InputFormat.LineSpacing = 115;
                    break;

                case LineSpaceChkBox._1_50:
                    _textControl.InputFormat.LineSpacing = 150;
                    break;

                case LineSpaceChkBox._2_00:
                    _textControl.InputFormat.LineSpacing = 200;
                    break;

                case LineSpaceChkBox._2_50:
                    _textControl.InputFormat.LineSpacing = 250;
                    break;

                case LineSpaceChkBox._3_00:
                    _textControl.InputFormat.LineSpacing = 300;
                    break;
            }
        }
        #endregion


        #region horizontal alignment
        /// <summary>
        /// The alignment buttons work as a radio group through UntoggleToggleButtons. A click that
        /// releases the pressed button presses it again and leaves the alignment unchanged.
        /// </summary>
        private void TglBtnsHorAlign_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonToggleButton tgl = sender as RibbonToggleButton;

            if (null != tgl)
            {
                if (tgl.BooleanValue)
                {
                    RibbonMarkupCommand_TabHome commandID = (RibbonMarkupCommand_TabHome)(tgl).CommandID;

                    UntoggleToggleButtons(_tglBtnsHorAlign, tgl);

                    switch (commandID)
                    {
                        case RibbonMarkupCommand_TabHome.cmdTglBtnHorAlignLeft:
                            HorAlignButtonPressed(HorAlignButton.Left);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdTglBtnHorAlignCenter:
                            HorAlignButtonPressed(HorAlignButton.Center);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdTglBtnHorAlignRight:
                            HorAlignButtonPressed(HorAlignButton.Right);
                            break;

                        case RibbonMarkupCommand_TabHome.cmdTglBtnHorAlignJust:
                            HorAlignButtonPressed(HorAlignButton.Justify);
                            break;
                    }
                }
                else
                {
                    tgl.BooleanValue = true;
                }
            }
        }

        /// <summary>
        /// Sets only the chosen alignment flag to true. The other three flags are not assigned
        /// here.
        /// </summary>
        private void HorAlignButtonPressed(HorAlignButton horAlignButton)
        {
            switch (horAlignButton)
            {
                case HorAlignButton.Center:
                    _textControl.InputFormat.Centered = true;
                    break;

                case HorAlignButton.Left:
                    _textControl.InputFormat.LeftAligned = true;
                    break;

                case HorAlignButton.Justify:
                    _textControl.InputFormat.Justified = true;
                    break;

                case HorAlignButton.Right:
                    _textControl.InputFormat.RightAligned = true;
                    break;
            }
        }
        #endregion


        #region unordered list
        /// <summary>
        /// Refills the bullet gallery with five images loaded from embedded resources, in the order
        /// disc, dash, asterisk, diamond, arrow. Each item's position is the index that
        /// InputFormat_BulletCharacterChanged selects and that SplitBtnGalleryUL_ExecuteEvent casts
        /// to UnorderedListGalleryButton.
        /// </summary>
        private void SplitBtnGalleryUL_ItemsSourceReady(object sender, EventArgs e)
        {
            RibbonLib.Interop.IUICollection collection = _spltBtnGlryUL.ItemsSource;

            // clear the collection
            collection.Clear();

            // CategoryID 1 places each item under the single category created in
            // SplitBtnGalleryUL_CategoriesReady. Because the collection was cleared first, running
            // this again still leaves exactly five items.
            GalleryItemPropertySet itm_BulletDisc = new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listdisc")),
                CategoryID = 1
            };

            GalleryItemPropertySet itm_BulletDash = new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listdash")),
                CategoryID = 1
            };

            GalleryItemPropertySet itm_BulletAsterisk = new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listasterisk")),
                CategoryID = 1
            };

            GalleryItemPropertySet itm_BulletDiamond = new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listdiamond")),
                CategoryID = 1
            };

            GalleryItemPropertySet itm_BulletArrow = new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listarrow")),
                CategoryID = 1
            };

            collection.Add(itm_BulletDisc);
            collection.Add(itm_BulletDash);
            collection.Add(itm_BulletAsterisk);
            collection.Add(itm_BulletDiamond);
            collection.Add(itm_BulletArrow);            
        }

        /// <summary>
        /// Rebuilds the category list with one entry, ID 1, whose label is translated. The gallery
        /// items refer to this category by that ID.
        /// </summary>
        private void SplitBtnGalleryUL_CategoriesReady(object sender, EventArgs e)
        {
            RibbonLib.Interop.IUICollection cats = _spltBtnGlryUL.Categories;

            // clear the collection
            cats.Clear();

            GalleryItemPropertySet catBulletChars = new GalleryItemPropertySet
            {
                Label = GetTranslation(Properties.Resources.RIBBON_GLRY_CAT_BULLET_CHARS),
                CategoryID = 1
            };

            cats.Add(catBulletChars);
        }

        private void SplitBtnGalleryUL_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            // When e.Key is null, the list flag is set to the opposite of the split button's
            // current BooleanValue.
            if (null == e.Key)
            {   // split button clicked
                _textControl.InputFormat.BulletedList = !(_spltBtnGlryUL.BooleanValue);
            }
            else
            {   // item selected
                // Only a change of SelectedItem is acted on. The gallery index is cast straight to
                // UnorderedListGalleryButton, so the enum's values must follow the item order used
                // in SplitBtnGalleryUL_ItemsSourceReady.
                if (e.Key.PropertyKey == RibbonProperties.SelectedItem)
                {
                    RibbonSplitButtonGallery gallery = sender as RibbonSplitButtonGallery;

                    if (null != gallery)
                    {
                        // get the GalleryButtonID of the selected item
                        UnorderedListGalleryButton id = (UnorderedListGalleryButton)gallery.SelectedItem;

                        SetBulletChar(id);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the bullet character for a gallery choice. These are the same characters
        /// InputFormat_BulletCharacterChanged maps back to gallery positions. Any other value
        /// leaves the character unchanged.
        /// </summary>
        private void SetBulletChar(UnorderedListGalleryButton btnID)
        {
            switch (btnID)
            {
                case UnorderedListGalleryButton.Arrow:
                    _textControl.InputFormat.BulletCharacter = '®';
                    break;

                case UnorderedListGalleryButton.Asterisk:
                    _textControl.InputFormat.BulletCharacter = '*';
                    break;

                case UnorderedListGalleryButton.Bullet:
                    _textControl.InputFormat.BulletCharacter = '·';
                    break;

                case UnorderedListGalleryButton.Dash:
                    _textControl.InputFormat.BulletCharacter = '-';
                    break;

                case UnorderedListGalleryButton.Diamond:
                    _textControl.InputFormat.BulletCharacter = '¨';
                    break;
            }
        }
        #endregion
    }
}
