using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;
using RibbonLib.Interop;
using TXTextControl;
using System.Resources;

namespace TXManaged {
    public partial class FormMain {

        // The exact type of alignment buttons affects (which part
        // of the table is aligned).
#if TBLCELLALIGNBUTTON_OF_FORMMAIN_9_IS_BUILT_INSTEAD
        private enum TblCellAlignButton {
            TopLeft,
            TopCenter,
            TopRight,
            TopJust,
            MidLeft,
            MidCenter,
            MidRight,
            MidJust,
            BotLeft,
            BotCenter,
            BotRight,
            BotJust,
        }
#endif

        //
        // Table Cell Alignment buttons (toggles)
        private void TglBtnTblCellAlign_ExecuteEvent(object sender, ExecuteEventArgs e) {
            RibbonToggleButton btn = sender as RibbonToggleButton;
            if (btn == null)
                return;

            RibbonMarkupCommand_TabGrpTableTools enCmd =
                (RibbonMarkupCommand_TabGrpTableTools)btn.CommandID;

            if (btn.BooleanValue) { // user pressed DOWN the button (value)
                switch (enCmd) {
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignTopLeft:
                        TblCellAlignBtnPressed(TblCellAlignButton.TopLeft);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignTopCenter:
                        TblCellAlignBtnPressed(TblCellAlignButton.TopCenter);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignTopRight:
                        TblCellAlignBtnPressed(TblCellAlignButton.TopRight);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignTopJust:
                        TblCellAlignBtnPressed(TblCellAlignButton.TopJust);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignMidLeft:
                        TblCellAlignBtnPressed(TblCellAlignButton.MidLeft);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignMidCenter:
                        TblCellAlignBtnPressed(TblCellAlignButton.MidCenter);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignMidRight:
                        TblCellAlignBtnPressed(TblCellAlignButton.MidRight);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignMidJust:
                        TblCellAlignBtnPressed(TblCellAlignButton.MidJust);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignBotLeft:
                        TblCellAlignBtnPressed(TblCellAlignButton.BotLeft);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignBotCenter:
                        TblCellAlignBtnPressed(TblCellAlignButton.BotCenter);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignBotRight:
                        TblCellAlignBtnPressed(TblCellAlignButton.BotRight);
                        break;
                    case RibbonMarkupCommand_TabGrpTableTools.cmdTglBtnTblCellAlignBotJust:
                        TblCellAlignBtnPressed(TblCellAlignButton.BotJust);
                        break;
                }
            }
            else { // user pressed UP the button (value)
                btn.BooleanValue = true; // do not allow
            }
        }

        // 
        // Split Table
        private void BtnTblSplitBelow_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Split(TableAddPosition.After);
        }

        private void BtnTblSplitAbove_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Split(TableAddPosition.Before);
        }

        private void BtnTblSplitCells_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.SplitCells();
        }

        //
        // Merge Cells
        private void BtnTblMergeCells_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.MergeCells();
        }

        //
        // Insert Table Ribbon tab, Rows & Columns group
        // ---------------------------------------------

        private void BtnTblInsertRight_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Columns.Add(TableAddPosition.After);
        }

        private void BtnTblInsertLeft_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Columns.Add(TableAddPosition.Before);
        }

        private void BtnTblInsertBelow_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Rows.Add(TableAddPosition.After, 1);
        }

        private void BtnTblInsertAbove_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Rows.Add(TableAddPosition.Before, 1);
        }

        //
        // Delete Table Ribbon tab, Table group
        // ------------------------------------

        private void BtnTblDeleteTable_ExecuteEvent(object sender, ExecuteEventArgs e) {
            _textControl.Tables.Remove();
        }

        //
        // Delete Table Ribbon tab, Rows & Columns group
        // ---------------------------------------------

        private void BtnTblDeleteRows_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();
            table.Rows.Remove();
        }

        private void BtnTblDeleteColumns_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Columns.Remove();
        }

        private void BtnDeleteCellsWholeColumn_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();
            table.Columns.Remove();
        }

        private void BtnDeleteCellsWholeRow_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();
            table.Rows.Remove();
        }

        private void BtnDeleteCellsMoveLeft_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Cells.Remove();
        }

        //
        // Table formatting dialog in Design tab
        private void BtnTblProperties_ExecuteEvent(object sender, ExecuteEventArgs e) {
            _textControl.TableFormatDialog();
        }

        // Contextual tab: select/view table
        private void TglBtnTblViewGridlines_ExecuteEvent(object sender, ExecuteEventArgs e) {
            _textControl.Tables.GridLines = _tglBtnTblViewGridlines.BooleanValue;
        }

        private void BtnTblSelectTable_ExecuteEvent(object sender, ExecuteEventArgs e) {
            TXTextControl.Table table = _textControl.Tables.GetItem();

            table.Select();
        }

        private void BtnTblSelectRow_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                _textControl.Tables.GetItem().Rows.GetItem().Select();
            }
            catch {
            }
        }

        private void BtnTblSelectColumn_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                _textControl.Tables.GetItem().Columns.GetItem().Select();
            }
            catch {
            }
        }

        private void BtnTblSelectCell_ExecuteEvent(object sender, ExecuteEventArgs e) {
            try {
                _textControl.Tables.GetItem().Cells.GetItem().Select();
            }
            catch {
            }
        }

    }
}
