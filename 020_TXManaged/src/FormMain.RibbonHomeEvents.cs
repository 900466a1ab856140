using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;

using TXTextControl;


using TXManaged.Properties;

using RibbonLib; 
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;

namespace TXManaged
{
	public partial class FormMain : Form
    {
        void ListFmtDialogHandler(object sender, ExecuteEventArgs e)
        {
            if (_textControl.ListFormatDialog() == DialogResult.OK)
                _fileHandler.DocumentDirty = true;
        }

        #region SplitButtonGallery #OrderedList & #MultiLevelList

        void SplitBtnGalleryOL_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (Object.ReferenceEquals(e.Key, null))  //main execute event
            {
                _textControl.InputFormat.NumberedList = !_spltBtnGlryOL.BooleanValue;
                return;
            }
            if (e.Key.PropertyKey == RibbonProperties.SelectedItem)
            {
                RibbonSplitButtonGallery spltBtnGlry;
                if ((spltBtnGlry = sender as RibbonSplitButtonGallery) == null)
                    return; //cast failed
                SetNumberedListFormat((OrderedListGalleryButton)spltBtnGlry.SelectedItem);
            }
        }

        void SetNumberedListFormat(OrderedListGalleryButton btnID)
        {
            switch (btnID)
            {
                default: break;
                case OrderedListGalleryButton._123:
                    _textControl.InputFormat.NumberedListFormat = NumberFormat.ArabicNumbers;
                    break;
                case OrderedListGalleryButton.ABC:
                    _textControl.InputFormat.NumberedListFormat = NumberFormat.CapitalLetters;
                    break;
                case OrderedListGalleryButton.abc:
                    _textControl.InputFormat.NumberedListFormat = NumberFormat.Letters;
                    break;
                case OrderedListGalleryButton.I_II_III:
                    _textControl.InputFormat.NumberedListFormat = NumberFormat.CapitalRomanNumbers;
                    break;
                case OrderedListGalleryButton.i_ii_iii:
                    _textControl.InputFormat.NumberedListFormat = NumberFormat.RomanNumbers;
                    break;
            }
        }

        void SplitBtnGalleryOL_CategoriesReady(object sender, EventArgs e)
        {
            IUICollection coll = _spltBtnGlryOL.Categories;
            coll.Clear();
            coll.Add(new GalleryItemPropertySet { Label = GetTranslation(Resources.RIBBON_GLRY_CAT_NUM_FMT), CategoryID = 1 });
        }

        void SplitBtnGalleryOL_ItemsSourceReady(object sender, EventArgs e)
        {
            IUICollection coll = _spltBtnGlryOL.ItemsSource;
            coll.Clear();

            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.list123")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listabccapital")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listabc")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listromancapital")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.listroman")),
                CategoryID = 1
            });
        }

        void SplitBtnGalleryMultilvl_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (Object.ReferenceEquals(e.Key, null))  //main execute event
            {
                _textControl.InputFormat.StructuredList = !_spltBtnGlryMultilvl.BooleanValue;
                return;
            }
            if (e.Key.PropertyKey == RibbonProperties.SelectedItem)
            {
                RibbonSplitButtonGallery spltBtnGlry;
                if ((spltBtnGlry = sender as RibbonSplitButtonGallery) == null)
                    return; //cast failed
                SetStructuredListFormat((MultiLvlListGalleryButton)spltBtnGlry.SelectedItem);
            }
        }

        void SetStructuredListFormat(MultiLvlListGalleryButton btnID)
        {
            switch (btnID)
            {
                default: break;
                case MultiLvlListGalleryButton._123:
                    _textControl.InputFormat.StructuredListFormat = NumberFormat.ArabicNumbers;
                    break;
                case MultiLvlListGalleryButton.ABC:
                    _textControl.InputFormat.StructuredListFormat = NumberFormat.CapitalLetters;
                    break;
                case MultiLvlListGalleryButton.abc:
                    _textControl.InputFormat.StructuredListFormat = NumberFormat.Letters;
                    break;
                case MultiLvlListGalleryButton.I_II_III:
                    _textControl.InputFormat.StructuredListFormat = NumberFormat.CapitalRomanNumbers;
                    break;
                case MultiLvlListGalleryButton.i_ii_iii:
                    _textControl.InputFormat.StructuredListFormat = NumberFormat.RomanNumbers;
                    break;
            }
        }

        void SplitBtnGalleryMultilvl_CategoriesReady(object sender, EventArgs e)
        {
            IUICollection coll = _spltBtnGlryMultilvl.Categories;
            coll.Clear();
            coll.Add(new GalleryItemPropertySet { Label = GetTranslation(Resources.RIBBON_GLRY_CAT_NUM_FMT), CategoryID = 1 });
        }

        void SplitBtnGalleryMultilvl_ItemsSourceReady(object sender, EventArgs e)
        {
            IUICollection coll = _spltBtnGlryMultilvl.ItemsSource;
            coll.Clear();

            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.liststruct123")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.liststructabccapital")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.liststructabc")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.liststructromancapital")),
                CategoryID = 1
            });
            coll.Add(new GalleryItemPropertySet
            {
                ItemImage = _ribbonMain.ConvertToUIImage(GetEmbeddedBitmap("Large_32bit.liststructroman")),
                CategoryID = 1
            });
        }

        #endregion


        #region BEGIN Editing group #items handlers


        #region Clipboard panel handlers
        void BtnPaste_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (Clipboard.ContainsImage())
                TxImageHelper.Add(Clipboard.GetImage(), ref _textControl, _rtfEditorOptions.bAutoEmbedImages, default(Point), 0);
            else
                _textControl.Paste();
        }

        void BtnCopy_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.Copy();
        }

        void BtnCut_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.Cut();
        }

        void BtnPasteSpecial_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            PasteSpecialDialog dlg = new PasteSpecialDialog
            {
                TextControl = _textControl,
                RightToLeft = this.RightToLeft
            };


            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK &&
                dlg.SelectedItem != null)
            {
                _textControl.Paste((ClipboardFormat)dlg.SelectedItem);
            }
            dlg.Dispose();
        }
        #endregion
        #region Paragraph panel handlers
        void BtnIndIncr_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.Selection.IncreaseIndent();
        }

        void BtnIndDecr_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.Selection.DecreaseIndent();
        }

        void BtnTabPos_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (_textControl.TabDialog() == System.Windows.Forms.DialogResult.OK)
                _fileHandler.DocumentDirty = true;
        }


        void TglBtnCntrlChar_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            RibbonToggleButton toggle;
            if ((toggle = sender as RibbonToggleButton) == null)
                return; //cast failed
            _textControl.ControlChars = toggle.BooleanValue;
        }

        void BtnParFormat_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (_textControl.ParagraphFormatDialog() == System.Windows.Forms.DialogResult.OK)
                _fileHandler.DocumentDirty = true;
        }
        #endregion
        #region Styles panel handlers
        void BtnManageStyles_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (_textControl.FormattingStylesDialog() == System.Windows.Forms.DialogResult.OK)
                _fileHandler.DocumentDirty = true;
        }

        void SpltBtnGlryStyles_CategoriesReady(object sender, EventArgs e)
        {
            IUICollection coll = _spltBtnGlryStyles.Categories;
            coll.Clear();
            coll.Add(new GalleryItemPropertySet { Label = GetTranslation(Resources.RIBBON_GLRY_CAT_FMT_STYLES), CategoryID = 1 });
        }

        void SpltBtnGlryStyles_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            if (Object.ReferenceEquals(e.Key, null))  //main execute event
            {
                BtnManageStyles_ExecuteEvent(sender, e);
                return;
            }
            if (e.Key.PropertyKey == RibbonProperties.SelectedItem &&
                _spltBtnGlryStyles.SelectedItem != uint.MaxValue)
            {
                _textControl.InputFormat.StyleName = _textControl.InputFormat.
                    StyleNames[(int)_spltBtnGlryStyles.SelectedItem];
            }
        }
        #endregion

        #region Font panel handlers
#if FONTCONTROLSTATE_OF_FORMMAIN_9_IS_BUILT_INSTEAD
        struct FontControlState
        {
            public enum Difference : ushort
            {
                None = 0, Family = 1, Size = 2, Bold = 4, Italic = 8, Underline = 16,
                Strikethrough = 32, VerticalPositioning = 64, BackgroundColor = 128, ForegroundColor = 256
            }

            public Difference CompareTo(RibbonFontControl other)
            {
                Difference cmpRslt = Difference.None;
                if (other.Family != this.Family) cmpRslt |= Difference.Family;
                if (other.Size != this.Size) cmpRslt |= Difference.Size;
                if (other.Bold != this.Bold) cmpRslt |= Difference.Bold;
                if (other.Italic != this.Italic) cmpRslt |= Difference.Italic;
                if (other.Underline != this.Underline) cmpRslt |= Difference.Underline;
                if (other.Strikethrough != this.Strikethrough) cmpRslt |= Difference.Strikethrough;
                if (other.VerticalPositioning != this.VerticalPositioning) cmpRslt |= Difference.VerticalPositioning;
                if (other.BackgroundColor != this.BackgroundColor) cmpRslt |= Difference.BackgroundColor;
                if (other.ForegroundColor != this.ForegroundColor) cmpRslt |= Difference.ForegroundColor;
                return cmpRslt;
            }

            public void CopyValues(RibbonFontControl src)
            {
                this.Family = src.Family;
                this.Size = src.Size;
                this.Bold = src.Bold;
                this.Italic = src.Italic;
                this.Underline = src.Underline;
                this.Strikethrough = src.Strikethrough;
                this.VerticalPositioning = src.VerticalPositioning;
                this.BackgroundColor = src.BackgroundColor;
                this.ForegroundColor = src.ForegroundColor;
            }

            public string Family { get; private set; }
            public decimal Size { get;  private set; }
            public FontProperties Bold { get; private set; }
            public FontProperties Italic { get; private set; }
            public FontUnderline Underline { get; private set; }
            public FontProperties Strikethrough { get; private set; }
            public FontVerticalPosition VerticalPositioning { get; private set;}
            public Color BackgroundColor {get; private set;}
            public Color ForegroundColor { get; private set; }
        }
#endif

        void FntCntrl_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            
            #region Get all the differences of the actual ribbon font cotrol state from the saved state
            FontControlState.Difference cmpRslt = _fntCntrlState.CompareTo(_fntCntrl);
            
            if (cmpRslt == FontControlState.Difference.None)
                return;
            #endregion

            #region Apply differences of the actual ribbon font control state to the TextControl properties
            foreach (FontControlState.Difference val in Enum.GetValues(typeof(FontControlState.Difference)))
            {
                switch (cmpRslt & val)
                {
                    case FontControlState.Difference.Family:
                        _textControl.InputFormat.FontFamily = _fntCntrl.Family;
                        break;
                    case FontControlState.Difference.Size:
                        _textControl.InputFormat.FontSize = (int)(((decimal)20) * (decimal)_fntCntrl.Size);
                        break;
                    case FontControlState.Difference.Bold:
                        _textControl.InputFormat.Bold = _fntCntrl.Bold == FontProperties.Set ? true : false;
                        break;
                    case FontControlState.Difference.Italic:
                        _textControl.InputFormat.Italic = _fntCntrl.Italic == FontProperties.Set ? true : false;
                        break;
                    case FontControlState.Difference.Underline:
                        _textControl.InputFormat.Underline = _fntCntrl.Underline == FontUnderline.Set ? true : false;
                        break;
                    case FontControlState.Difference.Strikethrough:
                        _textControl.InputFormat.Strikeout = _fntCntrl.Strikethrough == FontProperties.Set ? true : false;
                        break;
                    case FontControlState.Difference.VerticalPositioning:
                        FontVerticalPosition vertPos = _fntCntrl.VerticalPositioning;                     
                        switch (vertPos)
                        {
                            case FontVerticalPosition.NotSet:
                                _textControl.InputFormat.Subscript = _textControl.InputFormat.Superscript = false;                              
                                break;
                            case FontVerticalPosition.SubScript:
                                _textControl.InputFormat.Superscript = false;
                                _textControl.InputFormat.Subscript = true;
                                break;
                            case FontVerticalPosition.SuperScript:
                                _textControl.InputFormat.Subscript = false;
                                _textControl.InputFormat.Superscript = true;
                                break;
                        }
                        break;
                    case FontControlState.Difference.BackgroundColor:
                        _textControl.InputFormat.TextBackColor = _fntCntrl.BackgroundColor;
                        break;
                    case FontControlState.Difference.ForegroundColor:
                        _textControl.InputFormat.TextColor = _fntCntrl.ForegroundColor;
                        break;
                }
            }
            #endregion

            #region update the control states
            _fntCntrlState.CopyValues(_fntCntrl);
            #endregion

        }

        void FntCntrl_CancelPreviewEvent(object sender, ExecuteEventArgs e)
        {
            #region Update the control states from the last unchanged state --> this can be the state from the actual selection or the last state of a ribbon gallery item that was hovered a long period
            IPropertyStore fontNew = (IPropertyStore)e.CurrentValue.PropVariant.Value;
            UpdateFontFamilyAndSize(fontNew);
            #endregion
        }

        void FntCntrl_PreviewEvent(object sender, ExecuteEventArgs e)
        {
            _bInFontCntrlPreviewEvent = true;
            #region Update the control states from the last unchanged state --> this can be the state from the actual selection or the last state of a ribbon gallery item that was hovered a long period
            PropVariant changedProperties;
            e.CommandExecutionProperties.GetValue(ref RibbonProperties.FontProperties_ChangedProperties, out changedProperties);
            IPropertyStore fontNew = (IPropertyStore)changedProperties.Value;
            UpdateFontFamilyAndSize(fontNew);
            #endregion
            _bInFontCntrlPreviewEvent = false;
        }
        #endregion

        #region Editing panel handlers
        void BtnGoTo_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            #region create new instance of the goto dialog

            TXTextControl.GotoDialog dlgVm = new TXTextControl.GotoDialog(_textControl);
            #endregion
            #region Show as modeless, returning immediately

            dlgVm.Show(this);
            #endregion
        }

        void BtnReplace_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.Replace();
        }

        void BtnFind_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.Find();
        }

        void BtnSelectAll_ExecuteEvent(object sender, ExecuteEventArgs e)
        {
            _textControl.SelectAll();
        }
        #endregion
        #endregion //END Editing group #items handlers
    }
}
