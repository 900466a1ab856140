using System;

namespace TXManaged
{
   partial class FormMain
   {
      #region Initialize backstage Items: TabHome
      private void CreateRibbonItems_TabHome()
      {
         _tabHome = new RibbonLib.Controls.RibbonTab(_ribbonMain, 1001);
         _tabHome.Label = GetTranslation(@"Start");
         _tabHome.TooltipTitle = string.Empty;
            _grpClipboard = new RibbonLib.Controls.RibbonGroup(_ribbonMain, 1002);
            _grpClipboard.Label = GetTranslation(@"Zwischenablage");
            _grpClipboard.TooltipTitle = string.Empty;
            _grpFont = new RibbonLib.Controls.RibbonGroup(_ribbonMain, 1007);
            _grpFont.Label = GetTranslation(@"Schriftart");
            _grpFont.TooltipTitle = string.Empty;
            _grpParagraph = new RibbonLib.Controls.RibbonGroup(_ribbonMain, 1008);
            _grpParagraph.Label = GetTranslation(@"Absatz");
            _grpParagraph.TooltipTitle = string.Empty;
            _grpStyles = new RibbonLib.Controls.RibbonGroup(_ribbonMain, 1025);
            _grpStyles.Label = GetTranslation(@"Formatvorlagen");
            _grpStyles.TooltipTitle = string.Empty;
            _grpEditing = new RibbonLib.Controls.RibbonGroup(_ribbonMain, 1027);
            _grpEditing.Label = GetTranslation(@"Bearbeiten");
            _grpEditing.TooltipTitle = string.Empty;
         _btnPaste = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1003);
         _btnPaste.Label = GetTranslation(@"Einfügen");
         _btnPaste.LabelDescription = GetTranslation(@"Den Inhalt der Zwischenablage in das Dokument einfügen.");
         _btnPaste.TooltipTitle = GetTranslation(@"Einfügen (Ctrl+V)");
         _btnPaste.TooltipDescription = GetTranslation(@"Den Inhalt der Zwischenablage in das Dokument einfügen.");
            _btnCut = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1004);
            _btnCut.Label = GetTranslation(@"Ausschneiden");
            _btnCut.LabelDescription = GetTranslation(@"Die Auswahl ausschneiden und in die Zwischenablage einfügen.");
            _btnCut.TooltipTitle = GetTranslation(@"Ausschneiden (Ctrl+X)");
            _btnCut.TooltipDescription = GetTranslation(@"Die Auswahl ausschneiden und in die Zwischenablage einfügen.");
            _btnCopy = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1005);
            _btnCopy.Label = GetTranslation(@"Kopieren");
            _btnCopy.LabelDescription = GetTranslation(@"Die Auswahl kopieren und in die Zwischenablage einfügen.");
            _btnCopy.TooltipTitle = GetTranslation(@"Kopieren (Ctrl+V)");
            _btnCopy.TooltipDescription = GetTranslation(@"Die Auswahl kopieren und in die Zwischenablage einfügen.");
            _btnPasteSpecial = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1006);
            _btnPasteSpecial.Label = GetTranslation(@"Inhalte einfügen");
            _btnPasteSpecial.LabelDescription = GetTranslation(@"Den Inhalt der Zwischenablage in das Dokument einfügen.");
            _btnPasteSpecial.TooltipTitle = GetTranslation(@"Inhalte einfügen");
            _btnPasteSpecial.TooltipDescription = GetTranslation(@"Den Inhalt der Zwischenablage in das Dokument einfügen.");
            _btnFmtBullets = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1017);
            _btnFmtBullets.Label = GetTranslation(@"Aufzählungszeichen formatieren...");
            _btnFmtNumbering = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1018);
            _btnFmtNumbering.Label = GetTranslation(@"Nummerierungslisten formatieren...");
            _btnFmtStructured = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1019);
            _btnFmtStructured.Label = GetTranslation(@"Strukturierte Liste formatieren...");
            _spltBtnGlryUL = new RibbonLib.Controls.RibbonSplitButtonGallery(_ribbonMain, 1009);
            _spltBtnGlryUL.Label = GetTranslation(@"Aufzählung");
            _spltBtnGlryOL = new RibbonLib.Controls.RibbonSplitButtonGallery(_ribbonMain, 1010);
            _spltBtnGlryOL.Label = GetTranslation(@"Nummerierung");
            _spltBtnGlryMultilvl = new RibbonLib.Controls.RibbonSplitButtonGallery(_ribbonMain, 1011);
            _spltBtnGlryMultilvl.Label = GetTranslation(@"Liste mit mehreren Ebenen");
            _btnIndDecr = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1020);
            _btnIndDecr.Label = GetTranslation(@"Einzug verkleinern");
            _btnIndDecr.LabelDescription = GetTranslation(@"Die Einzugsebene des Absatzes verkleinern.");
            _btnIndDecr.TooltipTitle = GetTranslation(@"Einzug verkleinern");
            _btnIndDecr.TooltipDescription = GetTranslation(@"Die Einzugsebene des Absatzes verkleinern.");
            _btnIndIncr = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1021);
            _btnIndIncr.Label = GetTranslation(@"Einzug verkleinern");
            _btnIndIncr.LabelDescription = GetTranslation(@"Die Einzugsebene des Absatzes vergrößern.");
            _btnIndIncr.TooltipTitle = GetTranslation(@"Einzug verkleinern");
            _btnIndIncr.TooltipDescription = GetTranslation(@"Die Einzugsebene des Absatzes vergrößern.");
            _btnTabPos = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1022);
            _btnTabPos.Label = GetTranslation(@"Tabulatorpositionen");
            _btnTabPos.LabelDescription = GetTranslation(@"Die Tabulatorpositionen des aktuellen Absatzes ändern.");
            _btnTabPos.TooltipTitle = GetTranslation(@"Tabulatorpositionen");
            _btnTabPos.TooltipDescription = GetTranslation(@"Die Tabulatorpositionen des aktuellen Absatzes ändern.");
            _tglBtnCntrlChar = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1023);
            _tglBtnCntrlChar.Label = GetTranslation(@"Steuerzeichen");
            _tglBtnCntrlChar.TooltipTitle = GetTranslation(@"Steuerzeichen");
            _tglBtnCntrlChar.LabelDescription = GetTranslation(@"Absatzmarken und andere versteckte Steuerzeichen anzeigen.");
            _tglBtnCntrlChar.TooltipDescription = GetTranslation(@"Absatzmarken und andere versteckte Steuerzeichen anzeigen.");
            _tglBtnsHorAlign = new RibbonLib.Controls.RibbonToggleButton[Enum.GetValues(typeof(HorAlignButton)).Length];
            _tglBtnsHorAlign[0] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1031);
            _tglBtnsHorAlign[0].Label = GetTranslation(@"Linksbündig ausrichten");
            _tglBtnsHorAlign[0].TooltipTitle = GetTranslation(@"Linksbündig ausrichten");
            _tglBtnsHorAlign[0].TooltipDescription = GetTranslation(@"Den Text linksbündig ausrichten.");
            _tglBtnsHorAlign[1] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1032);
            _tglBtnsHorAlign[1].Label = GetTranslation(@"Zentrieren");
            _tglBtnsHorAlign[1].TooltipTitle = GetTranslation(@"Zentrieren");
            _tglBtnsHorAlign[1].TooltipDescription = GetTranslation(@"Den Text zentrieren.");
            _tglBtnsHorAlign[2] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1033);
            _tglBtnsHorAlign[2].Label = GetTranslation(@"Rechtsbündig ausrichten");
            _tglBtnsHorAlign[2].TooltipTitle = GetTranslation(@"Rechtsbündig ausrichten");
            _tglBtnsHorAlign[2].TooltipDescription = GetTranslation(@"Den Text rechtsbündig ausrichten.");
            _tglBtnsHorAlign[3] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1034);
            _tglBtnsHorAlign[3].Label = GetTranslation(@"Blocksatz");
            _tglBtnsHorAlign[3].TooltipTitle = GetTranslation(@"Blocksatz");
            _tglBtnsHorAlign[3].TooltipDescription = GetTranslation(@"Den Text am linken und rechten Rand ausrichten. Bei Bedarf wird zwischen den Wörtern zusätzlicher Platz eingefügt. Dadurch entsteht eine saubere Optik entlang des linken und rechten Rands.");
            _chkBoxesLineSpace = new RibbonLib.Controls.RibbonCheckBox[Enum.GetValues(typeof(LineSpaceChkBox)).Length];
            _chkBoxesLineSpace[0] = new RibbonLib.Controls.RibbonCheckBox(_ribbonMain, 1036);
            _chkBoxesLineSpace[1] = new RibbonLib.Controls.RibbonCheckBox(_ribbonMain, 1037);
            _chkBoxesLineSpace[2] = new RibbonLib.Controls.RibbonCheckBox(_ribbonMain, 1038);
            _chkBoxesLineSpace[3] = new RibbonLib.Controls.RibbonCheckBox(_ribbonMain, 1039);
            _chkBoxesLineSpace[4] = new RibbonLib.Controls.RibbonCheckBox(_ribbonMain, 1040);
            _chkBoxesLineSpace[5] = new RibbonLib.Controls.RibbonCheckBox(_ribbonMain, 1041);
            _tglBtnsBorder = new RibbonLib.Controls.RibbonToggleButton[Enum.GetValues(typeof(BorderButton)).Length];
            _tglBtnsBorder[0] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1043);
            _tglBtnsBorder[0].Label = GetTranslation(@"Links");
            _tglBtnsBorder[0].TooltipTitle = GetTranslation(@"Links");
            _tglBtnsBorder[1] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1044);
            _tglBtnsBorder[1].Label = GetTranslation(@"Oben");
            _tglBtnsBorder[1].TooltipTitle = GetTranslation(@"Oben");
            _tglBtnsBorder[2] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1045);
            _tglBtnsBorder[2].Label = GetTranslation(@"Rechts");
            _tglBtnsBorder[2].TooltipTitle = GetTranslation(@"Rechts");
            _tglBtnsBorder[3] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1046);
            _tglBtnsBorder[3].Label = GetTranslation(@"Unten");
            _tglBtnsBorder[3].TooltipTitle = GetTranslation(@"Unten");
            _tglBtnsBorder[4] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1047);
            _tglBtnsBorder[4].Label = GetTranslation(@"Außen");
            _tglBtnsBorder[4].TooltipTitle = GetTranslation(@"Außen");
            _tglBtnsBorder[5] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1048);
            _tglBtnsBorder[5].Label = GetTranslation(@"Alle");
            _tglBtnsBorder[5].TooltipTitle = GetTranslation(@"Alle");
            _tglBtnsBorder[6] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1049);
            _tglBtnsBorder[6].Label = GetTranslation(@"Innen horizontal");
            _tglBtnsBorder[6].TooltipTitle = GetTranslation(@"Innen horizontal");
            _tglBtnsBorder[7] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1050);
            _tglBtnsBorder[7].Label = GetTranslation(@"Innerhalb vertikal");
            _tglBtnsBorder[7].TooltipTitle = GetTranslation(@"Innerhalb vertikal");
            _btnParFormat = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1051);
            _btnParFormat.Label = GetTranslation(@"Absatzformat");
            _btnParFormat.TooltipTitle = GetTranslation(@"Das aktuelle Absatzformat bearbeiten.");
            _spltBtnGlryStyles = new RibbonLib.Controls.RibbonSplitButtonGallery(_ribbonMain, 1024);
            _spltBtnGlryStyles.Label = GetTranslation(@"Stil");
            _spltBtnGlryStyles.TooltipTitle = GetTranslation(@"Stil");
            _spltBtnGlryStyles.TooltipDescription = GetTranslation(@"Die in diesem Dokument verwendeten Formatvorlagen ändern oder auswählen.");
            _btnManageStyles = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1026);
            _btnManageStyles.Label = GetTranslation(@"Formatvorlagen verwalten....");
            _btnManageStyles.LabelDescription = GetTranslation(@"Die Formatvorlagen bearbeiten und verwalten.");
            _fntCntrl = new RibbonLib.Controls.RibbonFontControl(_ribbonMain, 1052);
            _btnFind = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1028);
            _btnFind.Label = GetTranslation(@"Suchen");
            _btnReplace = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1029);
            _btnReplace.Label = GetTranslation(@"Ersetzen");
            _btnGoTo = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1030);
            _btnGoTo.Label = GetTranslation(@"Gehe zu...");
            _btnSelectAll = new RibbonLib.Controls.RibbonButton(_ribbonMain, 1057);
            _btnSelectAll.Label = GetTranslation(@"Alles auswählen...");
            _tglBtnsTextDir = new RibbonLib.Controls.RibbonToggleButton[Enum.GetValues(typeof(TextDirButton)).Length];
            _tglBtnsTextDir[0] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1053);
            _tglBtnsTextDir[0].Label = GetTranslation(@"Textrichtung von links nach rechts");
            _tglBtnsTextDir[0].TooltipTitle = GetTranslation(@"Textrichtung von links nach rechts");
            _tglBtnsTextDir[0].TooltipDescription = GetTranslation(@"Die Schreibrichtung von links nach rechts einstellen.");
            _tglBtnsTextDir[1] = new RibbonLib.Controls.RibbonToggleButton(_ribbonMain, 1054);
            _tglBtnsTextDir[1].Label = GetTranslation(@"Textrichtung von rechts nach links");
            _tglBtnsTextDir[1].TooltipTitle = GetTranslation(@"Textrichtung von rechts nach links");
            _tglBtnsTextDir[1].TooltipDescription = GetTranslation(@"Die Schreibrichtung von rechts nach links einstellen.");
         }
         #endregion

      #region Attach events to backstage Items
      private void AttachRibbonEvents_TabHome()
      {
            this._btnPaste.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnPaste_ExecuteEvent);
            this._btnCut.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnCut_ExecuteEvent);
            this._btnCopy.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnCopy_ExecuteEvent);
            this._btnPasteSpecial.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnPasteSpecial_ExecuteEvent);
            this._spltBtnGlryUL.CategoriesReady += new EventHandler<EventArgs>(SplitBtnGalleryUL_CategoriesReady);
            this._spltBtnGlryUL.ItemsSourceReady += new EventHandler<EventArgs>(SplitBtnGalleryUL_ItemsSourceReady);
            this._spltBtnGlryUL.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(SplitBtnGalleryUL_ExecuteEvent);
            this._btnFmtBullets.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(ListFmtDialogHandler);
            this._spltBtnGlryOL.CategoriesReady += new EventHandler<EventArgs>(SplitBtnGalleryOL_CategoriesReady);
            this._spltBtnGlryOL.ItemsSourceReady += new EventHandler<EventArgs>(SplitBtnGalleryOL_ItemsSourceReady);
            this._spltBtnGlryOL.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(SplitBtnGalleryOL_ExecuteEvent);
            this._btnFmtNumbering.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(ListFmtDialogHandler);
            this._spltBtnGlryMultilvl.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(SplitBtnGalleryMultilvl_ExecuteEvent);
            this._spltBtnGlryMultilvl.ItemsSourceReady += new EventHandler<EventArgs>(SplitBtnGalleryMultilvl_ItemsSourceReady);
            this._spltBtnGlryMultilvl.CategoriesReady += new EventHandler<EventArgs>(SplitBtnGalleryMultilvl_CategoriesReady);
            this._btnFmtStructured.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(ListFmtDialogHandler);
            this._btnIndDecr.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnIndDecr_ExecuteEvent);
            this._btnIndIncr.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnIndIncr_ExecuteEvent);
            this._btnTabPos.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnTabPos_ExecuteEvent);
            this._tglBtnCntrlChar.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(TglBtnCntrlChar_ExecuteEvent);
            foreach (RibbonLib.Controls.RibbonToggleButton tglBtn in _tglBtnsHorAlign)
            {
            tglBtn.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(TglBtnsHorAlign_ExecuteEvent);
            }
         foreach (RibbonLib.Controls.RibbonCheckBox chkBx in _chkBoxesLineSpace)
            {
            chkBx.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(TglBtnsLineSpace_ExecuteEvent);
            }
         foreach (RibbonLib.Controls.RibbonToggleButton tglBtn in _tglBtnsBorder)
            {
            tglBtn.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(TglBtnsBorder_ExecuteEvent);
            }
         foreach (RibbonLib.Controls.RibbonToggleButton tglBtn in _tglBtnsTextDir)
            {
            tglBtn.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(TglBtnsTextDir_ExecuteEvent);
            }
            this._btnParFormat.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnParFormat_ExecuteEvent);
            this._spltBtnGlryStyles.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(SpltBtnGlryStyles_ExecuteEvent);
            this._spltBtnGlryStyles.CategoriesReady += new EventHandler<EventArgs>(SpltBtnGlryStyles_CategoriesReady);
            this._btnManageStyles.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnManageStyles_ExecuteEvent);
            this._fntCntrl.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(FntCntrl_ExecuteEvent);
            this._fntCntrl.PreviewEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(FntCntrl_PreviewEvent);
            this._fntCntrl.CancelPreviewEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(FntCntrl_CancelPreviewEvent);
            this._btnFind.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnFind_ExecuteEvent);
            this._btnReplace.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnReplace_ExecuteEvent);
            this._btnGoTo.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnGoTo_ExecuteEvent);
            this._btnSelectAll.ExecuteEvent += new EventHandler<RibbonLib.Controls.Events.ExecuteEventArgs>(BtnSelectAll_ExecuteEvent);
         }
         #endregion

      #region Input format
      ///<summary>creates a FontProperties value out of a nullable bool.</summary>
      ///<param name="value">The value where this structure is generated from.</param>
      ///<returns>A FontProperties value.</returns>
      RibbonLib.Interop.FontProperties FontPropsFromNullableBool(bool? value)
      {
         if (value == null)
         {
            return RibbonLib.Interop.FontProperties.NotAvailable;
         }

         return (bool)value
                    ? RibbonLib.Interop.FontProperties.Set
                    : RibbonLib.Interop.FontProperties.NotSet;
      }

      ///<summary>creates a FontUnderline value out of a nullable bool.
      ///         true = underline set.</summary>
      ///<param name="value">The value where this structure is generated from.</param>
      ///<returns>A FontUnderline value.</returns>
      RibbonLib.Interop.FontUnderline FontUnderlineFromNullableBool(bool? value)
      {
         if (value == null)
         {
            return RibbonLib.Interop.FontUnderline.NotAvailable;
         }

         return (bool)value
                    ? RibbonLib.Interop.FontUnderline.Set
                    : RibbonLib.Interop.FontUnderline.NotSet;
      }
      #endregion
   }
}
