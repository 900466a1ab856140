using System;
using System.Collections.Generic;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl;

using RibbonLib;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;

namespace TXManaged
{
   #region FormMain
   public partial class FormMain : Form
   {
      #region Ribbon: Update Copy + Paste
      /// <summary>
      /// Update the button state for copy and paste.
      /// </summary>
      void UpdateCopyPaste()
      {
         // Set Disabled / Enabled state of these buttons
         this._btnCut.Enabled        = _textControl.CanCopy;
         this._btnCopy.Enabled       = _textControl.CanCopy;
         this._btnPaste.Enabled      = _textControl.CanPaste;
         this._btnPasteSpecial.Enabled = _textControl.CanPaste;
      }
      #endregion

      #region Ribbon: Update Undo + Redo
      /// <summary>
      /// Update the button state for the undo / redo buttons
      /// </summary>
      void UpdateUndoRedo()
      {
         // Set Disabled / Enabled state of these buttons
         this._btnUndo.Enabled = _textControl.CanUndo;
         this._btnRedo.Enabled = _textControl.CanRedo;
      }
      #endregion

      #region InitInputFormatDependentControls
      /// <summary>
      /// Initialize the controls, that depend on the current input format.
      /// </summary>
      void InitInputFormatDependentControls()
      {
         InitFontControl();
         InitParFormatGroup();
      }
      #endregion

      #region InitParFormatGroup
      /// <summary>
      /// Init the paragraph format radio-/menu-/canelbuttons with the current values.
      /// </summary>
      void InitParFormatGroup()
      {
         if (_textControl.InputFormat.LeftAligned ?? false)
         {
            _tglBtnsHorAlign[(int)HorAlignButton.Left].BooleanValue = true;
         }
         else if (_textControl.InputFormat.Centered ?? false)
         {
            _tglBtnsHorAlign[(int)HorAlignButton.Center].BooleanValue = true;
         }
         else if (_textControl.InputFormat.RightAligned ?? false)
         {
            _tglBtnsHorAlign[(int)HorAlignButton.Right].BooleanValue = true;
         }
         else if (_textControl.InputFormat.Justified ?? false)
         {
            _tglBtnsHorAlign[(int)HorAlignButton.Justify].BooleanValue = true;
         }

         switch (_textControl.InputFormat.LineSpacing ?? -1)
         {
            case 100:
               _chkBoxesLineSpace[(int)LineSpaceChkBox._1_00].BooleanValue = true;
               break;
            case 115:
               _chkBoxesLineSpace[(int)LineSpaceChkBox._1_15].BooleanValue = true;
               break;
            case 150:
               _chkBoxesLineSpace[(int)LineSpaceChkBox._1_50].BooleanValue = true;
               break;
            case 200:
               _chkBoxesLineSpace[(int)LineSpaceChkBox._2_00].BooleanValue = true;
               break;
            case 250:
               _chkBoxesLineSpace[(int)LineSpaceChkBox._2_50].BooleanValue = true;
               break;
            case 300:
               _chkBoxesLineSpace[(int)LineSpaceChkBox._3_00].BooleanValue = true;
               break;
         }
      }
      #endregion

      #region InitFontControl
      /// <summary>
      /// Init the font group controls with the curren input format.
      /// </summary>
      void InitFontControl()
      {
         this._fntCntrl.BackgroundColor      = _textControl.InputFormat.TextBackColor ?? SystemColors.Window;


         this._fntCntrl.Bold                 = FontPropsFromNullableBool(_textControl.InputFormat.Bold);
         this._fntCntrl.Family               = _textControl.InputFormat.FontFamily ?? string.Empty;
         this._fntCntrl.ForegroundColor      = _textControl.InputFormat.TextColor ?? SystemColors.WindowText;
         this._fntCntrl.Italic               = FontPropsFromNullableBool(_textControl.InputFormat.Italic);
         this._fntCntrl.Size                 = (_textControl.InputFormat.FontSize ?? 0) / 20M;
         this._fntCntrl.Strikethrough        = FontPropsFromNullableBool(_textControl.InputFormat.Strikeout);
         this._fntCntrl.Underline            = FontUnderlineFromNullableBool(_textControl.InputFormat.Underline);
         if (_textControl.InputFormat.Superscript == true)
         {
            this._fntCntrl.VerticalPositioning = FontVerticalPosition.SuperScript;
         }
         else if (_textControl.InputFormat.Subscript == true)
         {
            this._fntCntrl.VerticalPositioning = FontVerticalPosition.SubScript;
         }
         else
         {
            this._fntCntrl.VerticalPositioning = FontVerticalPosition.NotSet;
         }
         
         this._fntCntrlState.CopyValues(this._fntCntrl);
      }
      #endregion

      #region Select style items (Formatvorlagen)
      /// <summary>
      /// Selects the current style in the style gallery.
      /// </summary>
      void SelectCurrentStyleItem()
      {
         var lstStyleNames      = new List<string>(_textControl.InputFormat.StyleNames);
         this._spltBtnGlryStyles.SelectedItem = (uint)lstStyleNames.FindIndex(str => str == _textControl.InputFormat.StyleName);
      }
      #endregion

      #region Get font family + size from input value
      /// <summary>
      /// Extracts the font family and size from the given IPropertyStorage,
      /// and sets the value to the font family or size of the textcontrol.
      /// </summary>
      /// <param name="propStore"></param>
      void UpdateFontFamilyAndSize(IPropertyStore propStore)
      {
         PropVariant pv;
         var fontStore = new FontPropertyStore(propStore);

         // Get font family (font / type face name), if available
         if (propStore.GetValue(ref RibbonProperties.FontProperties_Family, out pv) == HRESULT.S_OK)
         {
            this._textControl.InputFormat.FontFamily = fontStore.Family;
         }

         if (propStore.GetValue(ref RibbonProperties.FontProperties_Size, out pv) == HRESULT.S_OK)
         {
            // input is in "common" point size, font size of textcontrol must be set in twips (1/20 point)
            this._textControl.InputFormat.FontSize = (int)(fontStore.Size * 20M);
            
         }
      }
      #endregion

      #region BtnTab_ExecuteEvent
      private void BtnTableInsert_ExecuteEvent(object sender, ExecuteEventArgs e)
      {
         InsertTable();
      }
      #endregion

      #region InsertTable()
      /// <summary>
      /// Add a table to the document.
      /// </summary>
      private void InsertTable()
      {
         if (_textControl.Tables.Add())
            this._fileHandler.DocumentDirty = true;
      }
      #endregion

      #region Drop down gallery Symbols ItemsSourceReady
      /// <summary>
      /// Adds buttons and items to the symbol-gallery that doesn't change.
      /// </summary>
      private void DrpDnGlrySymbol_ItemsSourceReady(object sender, EventArgs e)
      {
         // add buttons
         _btnsGallerySymbol      = new RibbonButton[SymbolButtonText.Length];
         var cmdIdsGlryButtons   = Enum.GetValues(typeof(SymbolGalleryButtonCommand));
         for (uint i = 0; i < _btnsGallerySymbol.Length; i++)
         {
            _btnsGallerySymbol[i]         = new RibbonButton(_ribbonMain, (uint)cmdIdsGlryButtons.GetValue(i))
               { Label = SymbolButtonText[i]};
            _btnsGallerySymbol[i].ExecuteEvent += new EventHandler<ExecuteEventArgs>(BtnsGallerySymbol_ExecuteEvent); 
         }

         // add non-changing items
         var items = this._drpDnGlrySymbol.ItemsSource;
         items.Clear();
         foreach (var cmd in cmdIdsGlryButtons)
         {
            items.Add(new GalleryCommandPropertySet { CommandID = (uint)cmd, CommandType = CommandType.Action });
         }  
      }
      #endregion
   }// class FormMain
   #endregion
}
