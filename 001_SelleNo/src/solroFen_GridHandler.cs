/*
 * Loads a grid layout description from XML plus an optional per-user description, builds the grid
 * form, and turns cell edits, double-clicks and toolbar actions into events for the host to
 * handle. The expected order is LoadUserConfiguration, then LoadForm or LoadFormXmlText, then
 * LoadCells, then ShowForm. LoadConfiguration applies user sort and group overrides only if the
 * user description was already read, and LoadCells needs the form and description that LoadForm
 * sets up. The host fills _Rows through AddRow. ReloadGrid then runs Grouping, which rebuilds
 * _RowGroups from _Rows and keeps each group's collapsed state by name in _GroupingState, and
 * afterwards asks the cell loader to redraw. Most model changes are not written back here. They
 * are handed to event subscribers, and GetLocale supplies every user-facing text.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SourceGrid;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace SelleNo
{
    /// <summary>
    /// Holds the description objects, the row and group model, the form and the cell loader, and
    /// wires them together; one instance serves one grid form.
    /// </summary>
    public class solroFen_GridHandler
    {
        /// <summary>
        /// Assign through the MainForm property rather than this field wherever the grid events
        /// must be wired, as LoadForm does.
        /// </summary>
        private solroFen_FormGrid _mainForm;
        private Grid _grid;
        /// <summary>
        /// Created by LoadCells; InvalidateGrid and ColumnsizeChanged dereference it, so LoadCells
        /// must run before either is used.
        /// </summary>
        private solroFen_GridCellLoader _GridCellLoader;

        /// <summary>
        /// Set by LoadConfiguration and null until a configuration has been parsed; most members
        /// below dereference it without a check.
        /// </summary>
        private solroFen_GridDescription _GridDescription;
        /// <summary>
        /// Either read from the user file by LoadUserConfiguration or created empty by LoadForm or
        /// LoadFormXmlText.
        /// </summary>
        private solroFen_GridUserDescription _GridUserDescription;
        public solroFen_GridUserDescription GridUserDescription
        {
            get { return _GridUserDescription; }
            set { _GridUserDescription = value; }
        }
        /// <summary>
        /// Compared with the user description's Version; sort, group, scroll and window-state
        /// settings from the user file are applied only when the two are equal.
        /// </summary>
        private int _Version = 1;

        /// <summary>
        /// Flat list of data rows added by the host; Grouping reads it and never changes its order.
        /// </summary>
        private List<solroFen_GridRow> _Rows = new List<solroFen_GridRow>();
        /// <summary>
        /// Cleared and rebuilt by every Grouping call, so group objects held elsewhere go stale
        /// after each ReloadGrid.
        /// </summary>
        private List<solroFen_GridRowGroup> _RowGroups = new List<solroFen_GridRowGroup>();
        /// <summary>
        /// Maps a group name to its Collapsed flag; Grouping fills it from the old groups before
        /// clearing them, so a group keeps its expanded or collapsed state across reloads if its
        /// name stays the same.
        /// </summary>
        private IDictionary<string, Boolean> _GroupingState = new Dictionary<string, bool>();

        // Allow Row Functions
        private bool _ShowRowGroupDialog = true;
        /// <summary>
        /// These four local flags are combined with the description's flags by CanCreateRow and the
        /// related methods; the Set methods change them.
        /// </summary>
        private bool _CanCreateRow = true;
        private bool _CanCopyRow = true;
        private bool _CanDeleteRow = true;
        private bool _CanModifyRow = true;

        /// <summary>
        /// LoadForm and LoadFormXmlText overwrite this from their enableSortGroup argument on every
        /// call.
        /// </summary>
        public bool ShowRowGroupDialog
        {
            get { return _ShowRowGroupDialog; }
            set { _ShowRowGroupDialog = value; }
        }


        //Callbacks From Managed to Native
        public event DelegateNativeWrapperUpdateSolroFenAttribute EvtUpdateSolroFenAttribute;
        /// <summary>
        /// The events below are raised only when at least one handler is attached; with none, the
        /// related action does nothing.
        /// </summary>
        public event DelegateNativeWrapperShowEntitySolroFen EvtShowEntitySolroFen;
        public event DelegateNativeWrapperSelectEntityDialogSolroFen EvtSelectEntityDialogSolroFen;
        public event DelegateNativeWrapperDeleteRowSolroFen EvtDeleteRowSolroFen;
        public event DelegateNativeWrapperSaveDataSolroFen EvtSaveDataSolroFen;
        public event DelegateNativeWrapperRollbackDataSolroFen EvtRollbackDataSolroFen;
        public event DelegateNativeWrapperNewRowSolroFen EvtNewRowSolroFen;
        public event DelegateNativeWrapperCopyRowSolroFen EvtCopyRowSolroFen;
        public event DelegateNativeWrapperMultiEditSolroFen EvtMultiEditSolroFen;
        public event DelegateNativeWrapperMultiRowEditSolroFen EvtMultiRowEditSolroFen;
        /// <summary>
        /// Raised by MoveItem after the new cell's value and AppointmentDate have been updated, so
        /// handlers see the moved appointment's new date.
        /// </summary>
        public event DelegateNativeWrapperMoveAppointment EvtMoveAppointment;
        /// <summary>
        /// LoadForm subscribes this handler's own reset method, so raising the event restores
        /// default widths, sort and grouping, in addition to whatever the host does.
        /// </summary>
        public event DelegateResetUserConfiguration EvtResetUserConfiguration;
        public event DelegateGetLocale EvtGetLocale;


        /// <summary>
        /// Builds the user file path from the config file's name. For example, configPath
        /// "grid.xml" gives userPath + "\PLANNINGBOARD_grid.xml". If that file is missing or cannot
        /// be parsed, _GridUserDescription keeps its previous value.
        /// </summary>
        public void LoadUserConfiguration(string userPath, string configPath)
        {

            // The static user path is set even when no user file exists.
            solroFen_ConfigurationFormLoader.UserConfigurationPath = userPath;
            FileInfo info = new FileInfo(configPath);
            string path = userPath + @"\PLANNINGBOARD_" + info.Name;
            if (File.Exists(path))
            {
                try
                {
                    // Read with the system default encoding; any exception from reading or parsing
                    // is caught and ignored.
                    _GridUserDescription = solroFen_GridUserDescription.ReadFromXml(File.ReadAllText(path, Encoding.Default));
                }
                catch (Exception)
                {

                }

            }


        }

        /// <summary>
        /// Returns false without creating a form when the file is missing or LoadConfiguration
        /// fails. On success it creates the form, wires its events and makes sure a user
        /// description with column widths exists.
        /// </summary>
        public bool LoadForm(string absPath, bool enableSortGroup = false)
        {
            // Stored statically before the existence check, so the static path changes even when
            // loading fails.
            solroFen_ConfigurationFormLoader.ConfigurationFilePath = absPath;


            bool success = false;
            if (File.Exists(absPath))
            {
                success = LoadConfiguration(File.ReadAllText(absPath, Encoding.Default), false, absPath);
            }
            if (!success)
            {
                return false;
            }

            ShowRowGroupDialog = enableSortGroup;

            // Going through the property subscribes the handler to the grid's double-click and
            // move-item events.
            this.MainForm = new solroFen_FormGrid(this);
            _grid = _mainForm.GetGridControl();

            // Item dragging on the grid is switched on or off from the description.
            _grid.EnableMoveItem(_GridDescription.EnableMoveItem);



            // This is the link that lets LoadDefaultConfiguration reset the user widths, sort and
            // grouping.
            this.EvtResetUserConfiguration += _gridHandler_EvtResetUserConfiguration;

            if (_GridUserDescription == null)
            {
                _GridUserDescription = new solroFen_GridUserDescription();
            }
            this.GridUserDescription = _GridUserDescription;
            // An empty ColumnWidths list means no saved widths, so the widths and the sort and
            // group settings all fall back to the description's values.
            if (_GridUserDescription.ColumnWidths.Count == 0)
            {
                SetDefaultUserGridDescription();
            }
            return success;
        }

        private void _gridHandler_EvtResetUserConfiguration()
        {
            SetDefaultUserGridDescription();
        }

        /// <summary>
        /// Rebuilds the user widths from each object column's InitialColumnWidth; data columns get
        /// no entry. Sort and group arrays are taken from the description as it is now, which after
        /// LoadConfiguration may already hold the user's overrides. Requires _GridUserDescription
        /// to be non-null.
        /// </summary>
        public void SetDefaultUserGridDescription()
        {
            _GridUserDescription.ColumnWidths.Clear();
            for (int i = 0; i < _GridDescription.ObjectColumnDescriptionList.Count; i++)
            {
                _GridUserDescription.ColumnWidths.Add(_GridDescription.GetColumnDescription(i).InitialColumnWidth);
            }
            _GridUserDescription.SortColumn = _GridDescription.SortColumns;
            _GridUserDescription.GroupColumn = _GridDescription.GroupColumns;
        }

        /// <summary>
        /// Unlike LoadForm, this creates the form even when the XML is empty or invalid, and still
        /// returns false in that case. It also does not set EnableMoveItem, subscribe the reset
        /// handler or fill default column widths.
        /// </summary>
        public bool LoadFormXmlText(string xmlString, bool enableSortGroup = false)
        {

            bool success = false;
            if (!String.IsNullOrEmpty(xmlString))
            {
                success = LoadConfiguration(xmlString);
            }
            if (_GridUserDescription == null) _GridUserDescription = new solroFen_GridUserDescription();
            this.GridUserDescription = _GridUserDescription;

            ShowRowGroupDialog = enableSortGroup;

            // The field is set first and then passed to the MainForm setter, which wires the grid
            // events.
            _mainForm = new solroFen_FormGrid(this);
            this.MainForm = _mainForm;
            this._grid = _mainForm.GetGridControl();


            return success;
        }

        /// <summary>
        /// Returns false for an empty string or when ReadFromXml returns null; in the null case
        /// _GridDescription is left null. User sort and group arrays replace the description's only
        /// when the user version matches and the array is non-null.
        /// </summary>
        public bool LoadConfiguration(string xml, bool designMode = false, string absPath = "")
        {

            if (xml == "")
            {
                return false;
            }

            // absPath is passed to the XML reader along with the text; LoadFormXmlText calls this
            // with its default empty value.
            _GridDescription = solroFen_GridDescription.ReadFromXml(xml, absPath);

            if (_GridDescription == null)
            {
                return false;
            }

            // A user description loaded earlier by LoadUserConfiguration is what makes these
            // overrides take effect.
            if (_GridUserDescription != null)
            {
                if (_GridUserDescription.Version == this.Version)
                {
                    if (_GridUserDescription.SortColumn != null)
                    {
                        _GridDescription.SortColumns = _GridUserDescription.SortColumn;
                    }
                    if (_GridUserDescription.GroupColumn != null)
                    {
                        _GridDescription.GroupColumns = _GridUserDescription.GroupColumn;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// A new loader replaces any earlier one on each call. It gets a back-reference to this
        /// handler and then performs the first grouping and redraw through ReloadGrid.
        /// </summary>
        public void LoadCells()
        {
            GridCellLoader = new solroFen_GridCellLoader();

            GridCellLoader.GridHandler = this;

            ReloadGrid();
        }

        /// <summary>
        /// Restores scroll position and window state from the user description when its version
        /// matches, then shows the form modally; the call blocks until the form closes.
        /// </summary>
        public void ShowForm()
        {
            if (_GridUserDescription != null && _GridUserDescription.Version == this.Version)
            {
                _mainForm.SetLastScrollPosition(_GridUserDescription.CustomScrollPosition);
                if (_GridUserDescription.IsMainFormFullscreen)
                {
                    _mainForm.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    _mainForm.WindowState = FormWindowState.Normal;
                }

            }
            _mainForm.ShowDialog();


        }

        #region Data Access

        public solroFen_GridCellLoader GridCellLoader
        {
            get { return _GridCellLoader; }
            set { _GridCellLoader = value; }
        }

        /// <summary>
        /// Every assignment subscribes three grid events on the new form; the value is dereferenced
        /// at once, so null cannot be assigned.
        /// </summary>
        public solroFen_FormGrid MainForm
        {
            get
            {
                return _mainForm;
            }
            set
            {
                _mainForm = value;
                _mainForm.GetGridControl().EvtDelegateControlDoubleclickOnSolroFenCell += SolroFen_GridHandler_EvtDelegateControlDoubleclickOnSolroFenCell;
                _mainForm.GetGridControl().EvtDelegateDoubleclickOnSolroFenCell += SolroFen_GridHandler_EvtDelegateDoubleclickOnSolroFenCell;
                _mainForm.GetGridControl().EvtMoveItem += SolroFen_GridHandler_EvtMoveItem;
            }
        }

        /// <summary>
        /// Both items are cast to calendar item cells; any other display item type raises
        /// InvalidCastException here.
        /// </summary>
        private void SolroFen_GridHandler_EvtMoveItem(SolroFen_GridDisplayItem oldCell, SolroFen_GridDisplayItem newCell)
        {
            MoveItem((SolroFen_GridDisplayCalandarItemCell)oldCell, (SolroFen_GridDisplayCalandarItemCell)newCell);
        }

        public int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public solroFen_GridDescription GridDescription
        {
            get { return _GridDescription; }
            set { _GridDescription = value; }
        }

        public List<solroFen_GridRow> Rows
        {
            get { return _Rows; }
            set { _Rows = value; }
        }

        public List<solroFen_GridRowGroup> RowGroups
        {
            get { return _RowGroups; }
            set { _RowGroups = value; }
        }


        /// <summary>
        /// Counts one header row per group plus all its rows, collapsed or not. For example, groups
        /// of 3 and 4 rows give 2 + 7 = 9.
        /// </summary>
        public int GetMaxRowsWithoutHeader()
        {
            int maxRows = 0;
            foreach (var group in RowGroups)
            {
                maxRows++; // Group Row
                maxRows += group.GridRows.Count();
            }
            return maxRows;
        }
        #endregion

        public solroFen_GridHandler()
        {
        }

        /// <summary>
        /// Wires the given form's grid events through the MainForm setter; the form must not be
        /// null.
        /// </summary>
        public solroFen_GridHandler(solroFen_FormGrid form)
        {
            this.MainForm = form;
        }

        /// <summary>
        /// By default each group's header row is counted too. For example, 10 rows in 3 groups give
        /// 13; with bOhneGroup set the result is 10.
        /// </summary>
        public int GetRowsCount(bool bOhneGroup = false)
        {
            if (bOhneGroup)
            {
                return this._Rows.Count;
            }
            return this._Rows.Count + this._RowGroups.Count;
        }

        /// <summary>
        /// Null rows are ignored; duplicates are not checked. New rows appear in groups only after
        /// the next ReloadGrid.
        /// </summary>
        public void AddRow(solroFen_GridRow row)
        {
            if (row != null)
            {
                _Rows.Add(row);
            }
        }

        /// <summary>
        /// Clears the row's cells before removing it. Its group keeps a reference to it until
        /// Grouping runs again.
        /// </summary>
        public void DeleteDataRow(solroFen_GridRow row)
        {
            row.CellList.Clear();
            _Rows.Remove(row);
        }

        /// <summary>
        /// Empties every row's cell list and then the row list; _RowGroups is not touched until the
        /// next Grouping.
        /// </summary>
        public void ClearDataList()
        {
            foreach (solroFen_GridRow item in this._Rows)
            {
                item.CellList.Clear();
            }
            this._Rows.Clear();
        }

        /// <summary>
        /// Returns at once if either cell is null. Otherwise it writes the target cell's date into
        /// the model value and AppointmentDate, then reports both cells to EvtMoveAppointment.
        /// </summary>
        public void MoveItem(SolroFen_GridDisplayCalandarItemCell oldDisplayCell, SolroFen_GridDisplayCalandarItemCell newDisplayCell)
        {
            if (oldDisplayCell == null || newDisplayCell == null)

            {
                return;
            }

            newDisplayCell.GridCell.Value.Value = newDisplayCell.GetDateTimeValue();
            newDisplayCell.GridCell.Value.AppointmentDate = newDisplayCell.GetDateTime();

            if (EvtMoveAppointment != null)
            {
                EvtMoveAppointment(oldDisplayCell.GridCell, newDisplayCell.GridCell);
            }
        }

        public void RowsizeChanged(RowInfoEventArgs e)
        {
        }
        /// <summary>
        /// Stores the new width as TmpColumnWidth on the column description, then has the loader
        /// refit that column's cells.
        /// </summary>
        public void ColumnsizeChanged(ColumnInfoEventArgs e)
        {
            _GridDescription.GetColumnDescription(e.Column.Index).TmpColumnWidth = e.Column.Width;
            _GridCellLoader.FitColumnCells(e.Column.Index, true);
        }

        /// <summary>
        /// Group header cells (text, combobox, calendar) ask for confirmation. On Yes the entered
        /// value goes into the header's value, multi-edit is raised for the whole group, and the
        /// header value is then emptied again. Group checkboxes are ignored. For ordinary cells the
        /// entered value is copied into the model. If more than one row is selected, multi-row edit
        /// is raised; otherwise a single attribute update is raised.
        /// </summary>
        public void GridCellValueChanged(SolroFen_GridDisplayItem item, bool isUserAction = true)
        {
            // Despite its name, this is what the display cell holds now, that is the user's entry;
            // it is the value copied into the model below.
            object oldValue = item.GridCell.Cell.Value;
            if (item.GetType() == typeof(SolroFen_GridDisplayGroupTextCell))
            {
                DialogResult dr = MessageBox.Show(GetLocale(solroFen_eLocaleIdent.groupEditMessage), GetLocale(solroFen_eLocaleIdent.groupEditMessageCaption), MessageBoxButtons.YesNo);
                Boolean bDoChange = false;
                if (dr == DialogResult.Yes)
                {
                    bDoChange = true;
                }
                if (bDoChange)
                {
                    // Value and DisplayName both receive the string form of the entry, so the
                    // handler sees the new value on the group header's AttributeValue.
                    item.GridCell.Value.Value = Convert.ToString(oldValue);
                    item.GridCell.Value.DisplayName = Convert.ToString(oldValue);

                    if (EvtMultiEditSolroFen != null)
                    {
                        EvtMultiEditSolroFen(item.GridCell.Value, item.GridCell.GridRow.RowGroup, item.Column.Index);
                    }
                    // Emptied after the handlers ran, so the group header shows no value until the
                    // grid is reloaded with the edited rows.
                    item.GridCell.Value.Value = "";
                    item.GridCell.Value.DisplayName = "";
                }
                return;
            }
            else if (item.GetType() == typeof(SolroFen_GridDisplayGroupComboboxCell))
            {
                DialogResult dr = MessageBox.Show(GetLocale(solroFen_eLocaleIdent.groupEditMessage), GetLocale(solroFen_eLocaleIdent.groupEditMessageCaption), MessageBoxButtons.YesNo);

                Boolean bDoChange = false;
                if (dr == DialogResult.Yes)
                {
                    bDoChange = true;
                }
                if (bDoChange)
                {
                    item.GridCell.Value.Value = Convert.ToString(oldValue);
                    item.GridCell.Value.DisplayName = Convert.ToString(oldValue);

                    if (EvtMultiEditSolroFen != null)
                    {
                        EvtMultiEditSolroFen(item.GridCell.Value, item.GridCell.GridRow.RowGroup, item.Column.Index);
                    }
                    item.GridCell.Value.Value = "";
                    item.GridCell.Value.DisplayName = "";
                }
                return;
            }
            else if (item.GetType() == typeof(SolroFen_GridDisplayGroupCheckboxCell))
            {
                // Groupe muss aufgeklappt sein, um sie bearbeiten zu können !
                return;
            }
            else if (item.GetType() == typeof(SolroFen_GridDisplayGroupCalandarItemCell))
            {

                DialogResult dr = MessageBox.Show(GetLocale(solroFen_eLocaleIdent.groupEditMessage), GetLocale(solroFen_eLocaleIdent.groupEditMessageCaption), MessageBoxButtons.YesNo);

                Boolean bDoChange = false;
                if (dr == DialogResult.Yes)
                {
                    bDoChange = true;
                }
                if (bDoChange)
                {
                    // For calendar group cells the entry is not copied from the display cell; only
                    // the existing DisplayName is trimmed before the event.
                    item.GridCell.Value.DisplayName = item.GridCell.Value.DisplayName.Trim();

                    if (EvtMultiEditSolroFen != null)
                    {
                        EvtMultiEditSolroFen(item.GridCell.Value, item.GridCell.GridRow.RowGroup, item.Column.Index);
                    }
                    item.GridCell.Value.Value = "";
                    item.GridCell.Value.DisplayName = "";
                }
                return;


            }
            else if (item.GetType() == typeof(SolroFen_GridDisplayCheckboxCell))
            {
                // Checkbox values are stored as the raw object, not as a string, unlike the text
                // and combobox branches below.
                item.GridCell.Value.Value = oldValue;
            }
            else if (item.GetType() == typeof(SolroFen_GridDisplayTextCell))
            {

                // A null entry is stored as an empty string in both Value and DisplayName.
                if (oldValue != null)
                {
                    item.GridCell.Value.Value = oldValue.ToString();
                    item.GridCell.Value.DisplayName = oldValue.ToString();
                }
                else
                {
                    item.GridCell.Value.Value = "";
                    item.GridCell.Value.DisplayName = "";
                }
            }
            else if (item.GetType() == typeof(SolroFen_GridDisplayComboboxCell))
            {
                if (oldValue != null)
                {
                    item.GridCell.Value.Value = oldValue.ToString();
                    item.GridCell.Value.DisplayName = oldValue.ToString();
                }
                else
                {
                    item.GridCell.Value.Value = "";
                    item.GridCell.Value.DisplayName = "";
                }
            }

            // Multi Edit for Rows
            if (this.MainForm.GetGridControl().GetSelectedRows().Count > 1)
            {
                // With several rows selected, only the multi-row event is raised, with the whole
                // selection; if it has no handler, nothing is reported.
                item.GridCell.Value.DisplayName = item.GridCell.Value.DisplayName.Trim();
                if (EvtMultiRowEditSolroFen != null)
                {
                    EvtMultiRowEditSolroFen(item.GridCell.Value, this.MainForm.GetGridControl().GetSelectedRows(), item.Column.Index);
                    return;
                }
            }
            else
            {
                // Single-row edit: the handler receives the grid cell whose model value was just
                // updated.
                if (EvtUpdateSolroFenAttribute != null)
                {
                    EvtUpdateSolroFenAttribute(item.GridCell);
                }
            }

        }

        /// <summary>
        /// Returns true when col, as a string, equals the ItemID of any grouping column. For
        /// example, col 3 matches ItemID "3". It does not compare old and new values.
        /// </summary>
        public bool HasGroupingColumnChanged(int col)
        {

            foreach (SortGroupItem item in _GridDescription.GroupColumns)
            {
                if (item.ItemID == col.ToString())
                {
                    return true;
                }
            }
            return false;
        }
        // Cell on Grid is clicked, browse for entity dialog
        public void OpenSelectEntityDialog(SolroFen_GridDisplayItem item,bool isUserAction=true)
        {

            // A group reference cell raises multi-edit for its whole group, with an empty
            // AttributeValue; no confirmation is asked here.
            if (item.GetType() == typeof(SolroFen_GridDisplayGroupReferenceCell))
            {
                if (EvtMultiEditSolroFen != null)
                {
                    EvtMultiEditSolroFen(new solroFen_AttributeValue(), item.GridCell.GridRow.RowGroup, item.Column.Index);
                }
                return;

            }
            else
            {
                // Multi Edit for Rows
                if (this.MainForm.GetGridControl().GetSelectedRows().Count > 1)
                {
                    // With several rows selected, multi-row edit is raised with an empty value; if
                    // it has no handler, nothing happens.
                    if (EvtMultiRowEditSolroFen != null)
                    {
                        EvtMultiRowEditSolroFen(new solroFen_AttributeValue(), this.MainForm.GetGridControl().GetSelectedRows(), item.Column.Index);
                        return;
                    }
                }
                else
                {
                    // Single selection: the host opens its selection dialog for this one grid
                    // cell.
                    if (EvtSelectEntityDialogSolroFen != null)
                    {
                        EvtSelectEntityDialogSolroFen(item.GridCell);
                    }
                    return;
                }
            }

        }

        // Titel Label is Left Clicked, show properties Dialog
        public void ShowEntityDialog(SolroFen_GridDisplayItem item,bool isUserAction=true)
        {
            // Only forwards the cell to the host; both double-click handlers below end here.
            if (EvtShowEntitySolroFen != null)
            {
                EvtShowEntitySolroFen(item.GridCell);
            }

        }

        /// <summary>
        /// Groups are rebuilt from _Rows before the loader reloads the grid, so the redraw uses the
        /// new grouping, sorting and collapse states.
        /// </summary>
        public void ReloadGrid()
        {
            Grouping();
            InvalidateGrid();
        }

        /// <summary>
        /// Clears the previous row selection before the full reload.
        /// </summary>
        public void InvalidateGrid(bool onlyCollapsing = false)
        {
            this.MainForm.GetGridControl().DeselectLastselectetRows();

            _GridCellLoader.Load();
        }

        /// <summary>
        /// The row's grid position is read from its second cell, so rows with fewer than two cells
        /// are skipped. Display cells are refreshed from the model, then that grid row is repainted
        /// from column 0 to the total column count and its selection updated.
        /// </summary>
        public void InvalidateGridRow(solroFen_GridRow row)
        {

            int gridYRow = -1;
            if (row.CellList.Count > 1)
            {
                gridYRow = row.CellList[1].Cell.Row.Index;
            }
            if (gridYRow == -1)
            {
                return;
            }


            // Show Editable Values
            GetInvalidatedRow(row);

            // Object and data columns together give the right edge of the repaint range.
            int columnCount = _GridDescription.ObjectColumnDescriptionList.Count + _GridDescription.DataColumnDescriptionList.Count;
            SourceGrid.Position startPos = new SourceGrid.Position(gridYRow, 0);
            SourceGrid.Position endPos = new SourceGrid.Position(gridYRow, columnCount);
            this.MainForm.GetGridControl().InvalidateRange(new SourceGrid.Range(startPos, endPos));
            this.MainForm.GetGridControl().UpdateRowSelection(gridYRow, 1);
        }

        /// <summary>
        /// Pushes model values back into the display cells: checkboxes get Value, calendar cells
        /// are re-initialised, and all others get DisplayName. Cells without a display cell are
        /// skipped. Returns the same row object.
        /// </summary>
        private solroFen_GridRow GetInvalidatedRow(solroFen_GridRow row)
        {
            for (int i = 0; i < row.CellList.Count; i++)
            {

                if (row.CellList[i].Cell != null)
                {
                    if (row.CellList[i].Cell.GetType() == typeof(SolroFen_GridDisplayCheckboxCell))
                    {
                        row.CellList[i].Cell.Value = row.CellList[i].Value.Value;
                    }
                    else if (row.CellList[i].Cell.GetType() == typeof(SolroFen_GridDisplayCalandarItemCell))
                    {
                        SolroFen_GridDisplayCalandarItemCell cell = ((SolroFen_GridDisplayCalandarItemCell)row.CellList[i].Cell);
                        // The notify flag is off while Init runs and switched on again afterwards,
                        // so the re-initialisation runs with notification disabled.
                        cell.NotifySolroFenCore = false;
                        cell.Init();
                        cell.NotifySolroFenCore = true;
                    }
                    else
                    {
                        row.CellList[i].Cell.Value = row.CellList[i].Value.DisplayName;
                    }
                }
            }
            return row;
        }

        /// <summary>
        /// Uses the first row's second cell as the start and repaints from there down by the number
        /// of rows. For example, start row 5 with 3 rows repaints rows 5 to 8. Empty groups, or a
        /// first row with fewer than two cells, are skipped.
        /// </summary>
        public void InvalidateGridRowGroup(solroFen_GridRowGroup group)
        {
            int gridYRow = -1;
            if (group.GridRows.Count > 0 
                && group.GridRows[0].CellList.Count > 1)
            {
                gridYRow = group.GridRows[0].CellList[1].Cell.Row.Index;
            }
            if (gridYRow == -1)
            {
                return;
            }

            // Show Editable Values

            int columnCount;

            for (int j = 0; j < group.GridRows.Count; j++)
            {
                GetInvalidatedRow(group.GridRows[j]);
            }

            columnCount = _GridDescription.ObjectColumnDescriptionList.Count + _GridDescription.DataColumnDescriptionList.Count;
            SourceGrid.Position startPos = new SourceGrid.Position(gridYRow, 0);
            SourceGrid.Position endPos = new SourceGrid.Position(gridYRow + group.GridRows.Count, columnCount);

            this.MainForm.GetGridControl().InvalidateRange(new SourceGrid.Range(startPos, endPos));
            this.MainForm.GetGridControl().DeselectLastselectetRows();
        }

        #region Grouping & Sorting

        /// <summary>
        /// Rebuilds _RowGroups. Rows are sorted on the grouping column and grouped by that column's
        /// value as a string; each group gets a header row with placeholder cells. Rows inside a
        /// group are ordered by the configured sort columns. Leaves no groups when there are no
        /// rows or the grouping column is not an object column.
        /// </summary>
        private void Grouping()
        {
            int gColumn;
            // Without configured grouping columns, column 1 ascending is used; only the first
            // grouping column counts.
            gColumn = 1;
            Boolean asc = true;
            if (_GridDescription.GroupColumns.Length > 0)
            {
                // ItemID is parsed with Convert.ToInt32, so a non-numeric ID throws
                // FormatException here.
                gColumn = Convert.ToInt32(_GridDescription.GroupColumns[0].ItemID);
                asc = _GridDescription.GroupColumns[0].SortAsk;
            }
            // Collapse states are captured before the old groups are discarded.
            _GroupingState.Clear();
            foreach (var group in _RowGroups)
            {
                _GroupingState[group.GroupName] = group.Collapsed;
            }
            _RowGroups.Clear();

            if (_Rows.Count==0)
            {
                return;
            }
            // Grouping on a data column, or on an index past the object columns, produces no
            // groups.
            if (Convert.ToInt32(gColumn) >= _GridDescription.ObjectColumnDescriptionList.Count)
            {
                return;
            }

            // Linq Query is GroupBy
            IOrderedEnumerable<solroFen_GridRow> ordered = null;

            if (_GridDescription.GetColumnDescription(gColumn).PitAttributeType == solroFen_eAttributeType.REFERENCE)
            {
                // REFERENCE columns sort by ReferenceSortAttributeValue, others by the raw Value.
                // The sort is deferred until the groups are enumerated below, and uses the default
                // object comparer on these values.
                ordered = asc ? _Rows.OrderBy(ir => ir.CellList[gColumn].Value.ReferenceSortAttributeValue) : _Rows.OrderByDescending(ir => ir.CellList[gColumn].Value.ReferenceSortAttributeValue);
            }
            else
            {
                ordered = asc ? _Rows.OrderBy(ir => ir.CellList[gColumn].Value.Value) : _Rows.OrderByDescending(ir => ir.CellList[gColumn].Value.Value);
            }

            // GroupBy keeps the order in which keys first appear, so groups come out in the sort
            // order above. Keys are strings, so the values 2 and "2" fall into one group.
            var groups = ordered.GroupBy(row => Convert.ToString(row.CellList[gColumn].Value.Value));

            foreach (var group in groups) //Iterate Groups
            {


                var gridGroup = new solroFen_GridRowGroup();

                // Header row and group reference each other, so a header cell reaches its group
                // through GridRow.RowGroup.
                var gridRoup = new solroFen_GridRow();
                gridRoup.RowGroup = gridGroup;

                gridGroup.Row = gridRoup;

                gridGroup.GroupName = Convert.ToString(group.Key);
                gridGroup.Handler = this;

                // A group whose name existed before the reload keeps its old Collapsed value; a
                // new group takes the description's GroupCollapsed default.
                if (_GroupingState.ContainsKey(gridGroup.GroupName))
                {
                    gridGroup.Collapsed = _GroupingState[gridGroup.GroupName];
                }
                else
                {
                    gridGroup.Collapsed = _GridDescription.GroupCollapsed;
                }


                // Create group column
                for (int j = 0; j < GridDescription.ObjectColumnDescriptionList.Count + GridDescription.DataColumnDescriptionList.Count; j++)
                {

                    // One placeholder cell per column, except UNDEFINED and unlisted types, which
                    // get none; after such a column, header cell indices no longer match column
                    // indices.
                    switch (GridDescription.GetColumnDescription(j).PitAttributeType)
                    {

                        case solroFen_eAttributeType.UNDEFINED:
                            break;
                        case solroFen_eAttributeType.BOOLEAN:


                            solroFen_GridCell gridGroupCell1 = new solroFen_GridCell();
                            gridGroupCell1.GridRow = gridRoup;
                            // BOOLEAN columns get false; all other handled types get an empty
                            // string value and display name.
                            gridGroupCell1.Value = new solroFen_AttributeValue((object)false, "");

                            gridRoup.CellList.Add(gridGroupCell1);
                            break;

                        case solroFen_eAttributeType.TEXT:
                        case solroFen_eAttributeType.INT: case solroFen_eAttributeType.DOUBLE: case solroFen_eAttributeType.MULTILINETEXT:
                        case solroFen_eAttributeType.NUMERIC:
                        case solroFen_eAttributeType.DATE:
                        case solroFen_eAttributeType.REFERENCE:
                        case solroFen_eAttributeType.BUTTON:
                        case solroFen_eAttributeType.CALANDAR_ITEM:
                        case solroFen_eAttributeType.COMBOBOX:

                            solroFen_GridCell gridGroupCell2 = new solroFen_GridCell();
                            gridGroupCell2.GridRow = gridRoup;
                            gridGroupCell2.Value = new solroFen_AttributeValue((object)"", "");
                            // Only the grouping column's header cell carries the group key, both
                            // as Value and DisplayName.
                            if (j == gColumn) // Get Group Column Value
                            {
                                gridGroupCell2.Value.DisplayName = Convert.ToString(group.Key);
                                gridGroupCell2.Value.Value = Convert.ToString(group.Key); //Eindeutigen Wert zum Grouppieren nehmen
                            }
                            gridRoup.CellList.Add(gridGroupCell2);
                            break;
                        default:
                            break;
                    }

                }

                var innerOrder = group;
                IOrderedEnumerable<solroFen_GridRow> defaultOrdered = null;

                // The first usable sort column starts an OrderBy and each later one adds a ThenBy.
                // Item is declared inside the loop body, so each lambda keeps its own column even
                // though evaluation waits until the rows are enumerated below.
                for (int j = 0; j < _GridDescription.SortColumns.Length; j++)
                {// the first step is apply OrderBy method and other steps apply ThenBy
                    var item = _GridDescription.SortColumns[j];
                    // Sort columns that point past the object columns are skipped.
                    if (Convert.ToInt32(item.ItemID) < _GridDescription.ObjectColumnDescriptionList.Count)
                    {
                        // the first step
                        if (defaultOrdered == null)
                        {
                            if (item.SortAsk)
                            {
                                if (_GridDescription.GetColumnDescription(Convert.ToInt32(item.ItemID)).PitAttributeType == solroFen_eAttributeType.REFERENCE)
                                {
                                    defaultOrdered = innerOrder.OrderBy(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.ReferenceSortAttributeValue);
                                }
                                else
                                {
                                    defaultOrdered = innerOrder.OrderBy(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.Value);
                                }


                            }
                            else
                            {

                                if (_GridDescription.GetColumnDescription(Convert.ToInt32(item.ItemID)).PitAttributeType == solroFen_eAttributeType.REFERENCE)
                                {
                                    defaultOrdered = innerOrder.OrderByDescending(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.ReferenceSortAttributeValue);
                                }
                                else
                                {
                                    defaultOrdered = innerOrder.OrderByDescending(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.Value);
                                }
                            }
                        }
                        // other steps
                        else
                        {
                            if (item.SortAsk)
                            {
                                if (_GridDescription.GetColumnDescription(Convert.ToInt32(item.ItemID)).PitAttributeType == solroFen_eAttributeType.REFERENCE)
                                {
                                    defaultOrdered = defaultOrdered.ThenBy(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.ReferenceSortAttributeValue);
                                }
                                else
                                {
                                    defaultOrdered = defaultOrdered.ThenBy(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.Value);
                                }
                            }
                            else
                            {

                                if (_GridDescription.GetColumnDescription(Convert.ToInt32(item.ItemID)).PitAttributeType == solroFen_eAttributeType.REFERENCE)
                                {
                                    defaultOrdered = defaultOrdered.ThenByDescending(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.ReferenceSortAttributeValue);
                                }
                                else
                                {
                                    defaultOrdered = defaultOrdered.ThenByDescending(ir => ir.CellList[Convert.ToInt32(item.ItemID)].Value.Value);
                                }
                            }
                        }
                    }
                }
                // Enumerating here runs the deferred sorts. Any exception is swallowed, and the
                // group is still added with whatever rows were copied before the failure.
                try
                {
                    if (defaultOrdered != null)
                    {
                        foreach (solroFen_GridRow row in defaultOrdered)
                        {
                            gridGroup.GridRows.Add(row);

                            row.RowGroup = gridGroup;
                        }

                    }
                    else
                    {
                        // No sortingrows means sort grouped by default
                        if (innerOrder != null)
                        {
                            // Without sort columns, rows keep the grouping column's order from the
                            // outer sort.
                            foreach (solroFen_GridRow row in innerOrder)
                            {
                                gridGroup.GridRows.Add(row);

                                row.RowGroup = gridGroup;
                            }
                        }

                    }
                }
                catch (Exception)
                {

                }

                // Every row that got here now points to its new group through RowGroup.
                _RowGroups.Add(gridGroup);
            }
        }
        #endregion

        /// <summary>
        /// The grid control is disabled while the host handles the entity dialog and is enabled
        /// again afterwards.
        /// </summary>
        private void SolroFen_GridHandler_EvtDelegateControlDoubleclickOnSolroFenCell(SolroFen_GridDisplayItem cell)
        {
            this.MainForm.GetGridControl().Enabled = false;
            ShowEntityDialog(cell);
            this.MainForm.GetGridControl().Enabled = true;
        }

        private void SolroFen_GridHandler_EvtDelegateDoubleclickOnSolroFenCell(SolroFen_GridDisplayItem cell)
        {

            ShowEntityDialog(cell);
        }

        #region Row Functions

        /// <summary>
        /// The effective permission is the local flag AND the description's flag. For example,
        /// local true with description false gives false, and local false always gives false.
        /// CanCopyRow and CanDeleteRow follow the same rule.
        /// </summary>
        public bool CanCreateRow()
        {
            if (_CanCreateRow)
            {
                return _GridDescription.CanCreateRow;
            }
            return _CanCreateRow;
        }

        public bool CanCopyRow()
        {
            if (_CanCopyRow)
            {
                return _GridDescription.CanCopyRow;
            }
            return _CanCopyRow;
        }

        public bool CanDeleteRow()
        {
            if (_CanDeleteRow)
            {
                return _GridDescription.CanDeleteRow;
            }
            return _CanDeleteRow;
        }

        /// <summary>
        /// Only the local flag counts here; the description is not consulted.
        /// </summary>
        public bool CanModifyRow()
        {
            return _CanModifyRow;
        }
        /// <summary>
        /// The Set methods only change what the Can methods return later; toolbar buttons change
        /// only when SetupToolMenu runs again.
        /// </summary>
        public void SetCanCreateRow(bool flag)
        {
            _CanCreateRow = flag;
        }

        public void SetCanCopyRow(bool flag)
        {
            _CanCopyRow = flag;
        }
        public void SetCanDeleteRow(bool flag)
        {
            _CanDeleteRow = flag;
        }
        public void SetCanModifyRow(bool flag)
        {
            _CanModifyRow = flag;
        }


        #endregion


        #region Toolbar Functions
        //This functions are getting called when the user clicks on the toolbar

        public void SetupToolMenu()
        {

            // Refresh and Save start disabled; DataModified switches them on when the host reports
            // changes.
            _mainForm.EnableToolButton(ToolBarButtons.REFRESH, false);
            _mainForm.EnableToolButton(ToolBarButtons.NEW, CanCreateRow());
            _mainForm.EnableToolButton(ToolBarButtons.COPY, CanCopyRow());
            _mainForm.EnableToolButton(ToolBarButtons.DELETE, CanDeleteRow());
            _mainForm.EnableToolButton(ToolBarButtons.SAVE, false);

            _mainForm.EnableToolButton(ToolBarButtons.ORDER, true);
            _mainForm.EnableToolButton(ToolBarButtons.EXCEL, true);
            _mainForm.EnableToolButton(ToolBarButtons.PRINT, true);
            _mainForm.EnableToolButton(ToolBarButtons.GROUP, true);
        }

        //Native needs to notify version change from pitgui::event change
        public void DataModified(bool mod)
        {
            // Refresh and Save are switched together, so both follow the modified state.
            _mainForm.EnableToolButton(ToolBarButtons.REFRESH, mod);
            _mainForm.EnableToolButton(ToolBarButtons.SAVE, mod);
        }

        /// <summary>
        /// Uses the description's own methods: inherits when a TimeScale is set, removes it
        /// otherwise.
        /// </summary>
        public void InitTimeScale()
        {
            if (_GridDescription.TimeScale != null)
            {
                _GridDescription.InheritTimeScale();
            }
            else
            {
                _GridDescription.RemoveTimeScale();
            }

        }

        /// <summary>
        /// Only asks the host to roll back; the grid is not reloaded here.
        /// </summary>
        public void ReloadGridA()
        {
            if (EvtRollbackDataSolroFen != null)
            {
                EvtRollbackDataSolroFen();
            }
        }

        public void NewRow()
        {
            if (EvtNewRowSolroFen != null)
            {
                EvtNewRowSolroFen();
            }
        }


        /// <summary>
        /// Asks for confirmation once, then raises the copy event once per selected row; nothing
        /// happens with no selection or a declined prompt.
        /// </summary>
        public void CopyRow()
        {
            if (this.MainForm.GetGridControl().GetSelectedRows().Count > 0)
            {
                if (this.MainForm.ShowCopyMessage(""))
                {
                    foreach (solroFen_GridRow item in this.MainForm.GetGridControl().GetSelectedRows())
                    {
                        if (EvtCopyRowSolroFen != null)
                        {
                            EvtCopyRowSolroFen(item);
                        }

                    }

                }
            }


        }

        /// <summary>
        /// Same pattern as CopyRow: one confirmation, then one delete event per selected row.
        /// </summary>
        public void DeleteRow()
        {
            if (this.MainForm.GetGridControl().GetSelectedRows().Count > 0)
            {
                if (this.MainForm.ShowDeleteMessage(""))
                {
                    foreach (solroFen_GridRow item in this.MainForm.GetGridControl().GetSelectedRows())
                    {
                        if (EvtDeleteRowSolroFen != null)
                        {
                            EvtDeleteRowSolroFen(item);
                        }

                    }

                }
            }
        }
        /// <summary>
        /// Saving is left entirely to the host's handler.
        /// </summary>
        public void SaveData()
        {
            if (EvtSaveDataSolroFen != null)
            {
                EvtSaveDataSolroFen();
            }
        }


        /// <summary>
        /// The dialog is opened in sort mode with the current description, and modally. Its OK
        /// event regroups and reloads the grid so that changes made through the dialog show up.
        /// </summary>
        public void SortData()
        {

            solroFen_SortGroupDialog dialog = new solroFen_SortGroupDialog(true, this);
            dialog.EvtOK += Sort_EvtOK;
            dialog.Text = GetLocale(solroFen_eLocaleIdent.sortDialogCaption);
            dialog.label1.Text = GetLocale(solroFen_eLocaleIdent.sortGroupLabel);
            dialog.LoadDialog(_GridDescription, null);
            dialog.ShowDialog();
        }

        private void Sort_EvtOK()
        {
            ReloadGrid();
        }


        /// <summary>
        /// The same dialog in group mode: false in the constructor plus SetAsGroupDialog, and OK
        /// again triggers a full reload.
        /// </summary>
        public void GroupData()
        {
            solroFen_SortGroupDialog dialog = new solroFen_SortGroupDialog(false, this);
            dialog.EvtOK += Group_EvtOK;
            dialog.Text = GetLocale(solroFen_eLocaleIdent.groupDialogCaption);
            dialog.SetAsGroupDialog();
            dialog.label1.Text = GetLocale(solroFen_eLocaleIdent.sortGroupLabel);
            dialog.LoadDialog(_GridDescription, null);
            dialog.ShowDialog();
        }

        private void Group_EvtOK()
        {
            ReloadGrid();
        }

        /// <summary>
        /// Expands every group and reloads so that all rows are in the grid before it is printed.
        /// Because Grouping restores collapse state by name, the groups stay expanded after
        /// printing.
        /// </summary>
        public void PrintData()
        {

            // Expand all Collapsedgrouprows
            foreach (var group in RowGroups)
            {
                group.Collapsed = false;
            }
            ReloadGrid();

            // The print caption comes from the description; the prepared document is shown in the
            // handler's print form.
            solroFen_PrinterEngine printerEngine = new solroFen_PrinterEngine(_GridDescription.PrintCaption);

            PrintDocument doc = null;
            if (printerEngine != null)
            {
                doc = printerEngine.PrintGrid(_mainForm.GetGridControl());
                solroFen_PrintForm dialog = new solroFen_PrintForm(this);
                dialog.Document = doc;
                dialog.ShowDialog();
            }

        }

        /// <summary>
        /// Renders the current grid control to absPath in the given image format through the
        /// exporter.
        /// </summary>
        public void ExportToImage(string absPath, string imageFormat)
        {
            SolroFenExporter exporter = new SolroFenExporter();
            exporter.PrintAsImage(MainForm.GetGridControl(), absPath, imageFormat);
        }
        #endregion

        /// <summary>
        /// Returns if the user answers No. Otherwise it raises the reset event, which includes this
        /// handler's own default restore when LoadForm subscribed it, then regroups and reloads.
        /// </summary>
        internal void LoadDefaultConfiguration()
        {
            if (MessageBox.Show(GetLocale(solroFen_eLocaleIdent.loadDefaultConfigMessage), "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            if (EvtResetUserConfiguration != null)
            {
                EvtResetUserConfiguration();
            }
            ReloadGrid();
        }

        /// <summary>
        /// With fileURL at 0, the export name is built in the temp folder with a new GUID, for
        /// example PlancontrolExcelExport_&lt;guid&gt;.xlsx, so every export gets its own file.
        /// </summary>
        internal void PrintExcel()
        {
            int fileURL = 0;

            string fName = string.Empty;
            if (fileURL != 0)
            {
                SaveFileDialog printExcelDialog = new SaveFileDialog();

                printExcelDialog.FileName = "PlancontrolExcelExport.xlsx";
                printExcelDialog.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";

                if (printExcelDialog.ShowDialog() == DialogResult.OK && printExcelDialog.FileName != "")
                {
                    fName = printExcelDialog.FileName;
                }

            }
            else
            {
                fName = System.IO.Path.GetTempPath() + "PlancontrolExcelExport_" + Guid.NewGuid().ToString() + ".xlsx";
            }
            if (!string.IsNullOrEmpty(fName))
            {
                // The export and the opening of the file run on a separate thread, so PrintExcel
                // returns at once.
                Thread tmpThread = new Thread(ExcelWorkerFunc);
                tmpThread.Start(fName);
            }
        }

        /// <summary>
        /// Builds the Excel export from this handler with the given file name, then opens that file
        /// with the program associated with it.
        /// </summary>
        internal void ExcelWorkerFunc(object fName)
        {
            new SolroFen_Plancontrol_Excel_XLSX((string)fName,this);
            Process.Start((string)fName);
        }

        /// <summary>
        /// Returns the host's text for the identifier, or an empty string when no handler is
        /// attached; with several handlers the last one's result is returned.
        /// </summary>
        public string GetLocale(solroFen_eLocaleIdent ident)
        {
            if (EvtGetLocale != null)
            {
                return EvtGetLocale(ident);
            }
            return string.Empty;

        }
    }
}
