/*
 * Reads resources from a tab-separated data file, opens a planning board through a
 * solroFen_GridHandler and answers the board's events on resources held in memory. Two lists carry
 * the state: Resources is what the board edits, and _Stored is a deep copy taken at Open and at
 * each Save, which Rollback restores and CellValue checks to flag appointments already saved.
 * Cells are addressed by column index: column 0 is a marker, object columns map to attribute
 * names, and time-scale columns map to weeks of the time scale. The constructor must run before
 * Open, and Open must run before any board event, because Description reads through Handler. Edits
 * go through Write or the row handlers, which log the change and set the board's modified flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelleNo;

namespace SelleNoHost
{
    /// <summary>One row of the board: a resource's attributes (by attribute name) and its appointments (week → status).</summary>
    public class Resource
    {
        /// <summary>
        /// Unique within one host, handed out from _NextId; CellValue finds a row's saved copy by
        /// it, so a copied or new row has no saved appointments until Save.
        /// </summary>
        public int Id;
        /// <summary>
        /// Holds strings as read from the data file; Open then converts the values of attributes
        /// that have a column to that column's type.
        /// </summary>
        public Dictionary<string, object> Attributes = new Dictionary<string, object>();
        /// <summary>
        /// Keyed by the Monday of a week at midnight (CurrentWeek plus a multiple of 7 days); the
        /// week columns of the board are looked up with the same dates.
        /// </summary>
        public Dictionary<DateTime, string> Appointments = new Dictionary<DateTime, string>();

        /// <summary>
        /// Builds new dictionaries, so adding or removing entries on the copy leaves this resource
        /// unchanged. With withAppointments false the copy keeps the empty dictionary from the
        /// field initializer, which is what CopyRow relies on.
        /// </summary>
        public Resource Copy(int id, bool withAppointments)
        {
            // The attribute values are the same objects; they are strings or boxed values, so
            // sharing them is harmless.
            Resource copy = new Resource() { Id = id, Attributes = new Dictionary<string, object>(Attributes) };
            if (withAppointments)
                copy.Appointments = new Dictionary<DateTime, string>(Appointments);
            return copy;
        }
    }

    /// <summary>
    /// Does the host's part for the planning board, as the front end did through 007_part: opens the
    /// board from a description (file or XML text) with the user's layout, gives it the texts, the
    /// planning period, the appointment statuses and one row per resource, and answers its calls
    /// (edits, picker, new/copy/delete/save/refresh, moved appointments) on resources kept in memory.
    /// </summary>
    public class PlanningBoardHost
    {
        /// <summary>
        /// Board texts per locale ident; the EvtGetLocale handler in Open falls back to the ident's
        /// name for idents not listed here.
        /// </summary>
        private static readonly Dictionary<solroFen_eLocaleIdent, string> Texts = new Dictionary<solroFen_eLocaleIdent, string>()
        {
            { solroFen_eLocaleIdent.tbRefresh, "Verwerfen" }, { solroFen_eLocaleIdent.tbNew, "Neu" },
            { solroFen_eLocaleIdent.tbCopy, "Kopieren" }, { solroFen_eLocaleIdent.tbDelete, "Löschen" },
            { solroFen_eLocaleIdent.tbSave, "Speichern" }, { solroFen_eLocaleIdent.tbOrderBy, "Sortieren" },
            { solroFen_eLocaleIdent.tbOrderGroup, "Gruppieren" }, { solroFen_eLocaleIdent.tbPrint, "Drucken" },
            { solroFen_eLocaleIdent.tbLoadDefault, "Standardansicht laden" }, { solroFen_eLocaleIdent.tbExcel, "Excel-Export" },
            { solroFen_eLocaleIdent.deleteMessage, "Die markierten Zeilen löschen?" }, { solroFen_eLocaleIdent.deleteMessageCaption, "Löschen" },
            { solroFen_eLocaleIdent.copyMessage, "Die markierten Zeilen kopieren?" }, { solroFen_eLocaleIdent.copyMessageCaption, "Kopieren" },
            { solroFen_eLocaleIdent.groupEditMessage, "Den Wert für alle Zeilen der Gruppe setzen?" }, { solroFen_eLocaleIdent.groupEditMessageCaption, "Gruppe bearbeiten" },
            { solroFen_eLocaleIdent.loadDefaultConfigMessage, "Die Standardansicht laden?" }, { solroFen_eLocaleIdent.sortDialogCaption, "Sortieren" },
            { solroFen_eLocaleIdent.groupDialogCaption, "Gruppieren" }, { solroFen_eLocaleIdent.sortGroupLabel, "Spalten:" },
            { solroFen_eLocaleIdent.contextMenuRemoveItem, "Entfernen" }
        };

        /// <summary>
        /// Snapshot of the last saved state, replaced as a whole in Open and Save; Rollback copies
        /// out of it instead of handing it over, so later edits cannot reach it.
        /// </summary>
        private List<Resource> _Stored = new List<Resource>();
        /// <summary>
        /// Last id handed out; ids are taken with prefix increment, so the first resource gets 1,
        /// and they are never reused after a delete.
        /// </summary>
        private int _NextId;

        /// <summary>
        /// Null until Open runs.
        /// </summary>
        public solroFen_GridHandler Handler { get; private set; }
        /// <summary>
        /// The setter is private because Rollback replaces the whole list.
        /// </summary>
        public List<Resource> Resources { get; private set; } = new List<Resource>();
        /// <summary>
        /// Attribute name mapped to the entity names offered by the picker for that reference
        /// column.
        /// </summary>
        public Dictionary<string, string[]> ReferenceEntities { get; } = new Dictionary<string, string[]>();
        public List<solroFen_AppointmentContextMenuItem> Statuses { get; } = new List<solroFen_AppointmentContextMenuItem>();
        /// <summary>Every call the board made, in order.</summary>
        public List<string> Log { get; } = new List<string>();
        /// <summary>
        /// Monday of the current week at midnight; appointment offsets in the data file and the
        /// planning period are counted from it.
        /// </summary>
        public DateTime CurrentWeek { get; }

        /// <summary>
        /// Reads the resources: "#ref" lines list the entities a reference attribute can point at,
        /// "#status" lines the appointment statuses, then a header of attribute names and one line
        /// per resource whose last field holds appointments as week=status, the week counted from
        /// the current one.
        /// </summary>
        public PlanningBoardHost(string dataFile)
        {
            // Sets German formatting for this thread: CellValue's display texts, the parsing in
            // Write and the int.Parse calls below all follow the current culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            DateTime today = DateTime.Today;
            // Steps back to Monday: Sunday (0) gives (0+6)%7 = 6 days back, Monday (1) gives 0 and
            // Wednesday (3) gives 2.
            CurrentWeek = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            string[] header = null;
            foreach (string line in File.ReadAllLines(dataFile))
            {
                // The line is split before the blank check; blank or whitespace-only lines are
                // skipped before f[0] is examined.
                string[] f = line.Split('\t');
                if (line.Trim() == "")
                    continue;
                // A "#ref" line is "#ref", the attribute name, then the entities; a later line for
                // the same attribute replaces the earlier list.
                if (f[0] == "#ref")
                    ReferenceEntities[f[1]] = f.Skip(2).ToArray();
                else if (f[0] == "#status")
                    Statuses.Add(new solroFen_AppointmentContextMenuItem()
                    {
                        ID = int.Parse(f[1]), Item = f[2], DisplayName = f[3], BackColor = Color.FromName(f[4]), IsDefault = f.Length > 5 && f[5] == "default"
                    });
                else if (header == null)
                    header = f;
                else
                {
                    // Any data line after the header becomes one resource.
                    Resource resource = new Resource() { Id = ++_NextId };
                    // Every header field except the last becomes an attribute, and a short line
                    // gets "" for the fields it lacks; with the header Name, Team, Appointments,
                    // only Name and Team are stored.
                    for (int i = 0; i < header.Length - 1; i++)
                        resource.Attributes[header[i]] = i < f.Length ? f[i] : "";
                    // Appointments are read only when the line has exactly as many fields as the
                    // header. For "0=A;-1=B;2=C" the current week gets A, the previous week B and
                    // the week two ahead C.
                    if (f.Length == header.Length)
                        foreach (string appointment in f[f.Length - 1].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                            resource.Appointments[CurrentWeek.AddDays(7 * int.Parse(appointment.Split('=')[0]))] = appointment.Split('=')[1];
                    Resources.Add(resource);
                }
            }
        }

        /// <summary>
        /// Usable only after Open has set Handler.
        /// </summary>
        private solroFen_GridDescription Description { get { return Handler.GridDescription; } }

        /// <summary>
        /// Records the call in Log and echoes it to the console.
        /// </summary>
        private void Note(string call)
        {
            Log.Add(call);
            Console.WriteLine(call);
        }

        /// <summary>Loads the board and fills it; false when the description cannot be read.</summary>
        public bool Open(string descriptionPath, string userDir, bool fromXmlText)
        {
            // Each Open creates a new handler, and every event is subscribed before the
            // description is loaded.
            Handler = new solroFen_GridHandler();
            Handler.EvtGetLocale += ident => Texts.ContainsKey(ident) ? Texts[ident] : ident.ToString();
            Handler.EvtUpdateSolroFenAttribute += UpdateAttribute;
            Handler.EvtSelectEntityDialogSolroFen += SelectEntity;
            Handler.EvtShowEntitySolroFen += ShowEntity;
            // A group edit passes the group itself so only that group is redrawn; a plain
            // multi-row edit passes null and each row is redrawn.
            Handler.EvtMultiEditSolroFen += (value, group, col) => MultiRowEdit(value, group.GridRows, col, group);
            Handler.EvtMultiRowEditSolroFen += (value, rows, col) => MultiRowEdit(value, rows, col, null);
            Handler.EvtNewRowSolroFen += NewRow;
            Handler.EvtCopyRowSolroFen += CopyRow;
            Handler.EvtDeleteRowSolroFen += DeleteRow;
            Handler.EvtSaveDataSolroFen += Save;
            Handler.EvtRollbackDataSolroFen += Rollback;
            Handler.EvtMoveAppointment += MoveAppointment;

            if (fromXmlText)
            {
                // In XML-text mode no user configuration is read: the default user layout is set,
                // and moving items is enabled as the description says.
                if (!Handler.LoadFormXmlText(File.ReadAllText(descriptionPath), true))
                    return false;
                Handler.GridUserDescription = new solroFen_GridUserDescription();
                Handler.SetDefaultUserGridDescription();
                Handler.MainForm.GetGridControl().EnableMoveItem(Description.EnableMoveItem);
            }
            else
            {
                // From a file, the user's saved layout is loaded from userDir before the
                // description itself.
                Handler.LoadUserConfiguration(userDir, descriptionPath);
                if (!Handler.LoadForm(descriptionPath, true))
                    return false;
            }

            // the planning period: four weeks back, twenty-two ahead
            if (Description.TimeScale != null)
            {
                // Start and end are both Mondays: 28 days (four weeks) before the current Monday
                // and 154 days (22 weeks) after it. Without a time scale the dates are left alone,
                // but InitTimeScale still runs.
                Description.TimeScale.StartDate = CurrentWeek.AddDays(-28);
                Description.TimeScale.EndDate = CurrentWeek.AddDays(7 * 22);
            }
            Handler.InitTimeScale();
            // The statuses from the data file become the appointment context menu entries.
            foreach (solroFen_AppointmentContextMenuItem status in Statuses)
                Description.AddContextMenuItem(status);

            // The data file's values are converted with the invariant culture, so decimals in it
            // are written with a point, not the German comma; attributes that match no column stay
            // strings.
            foreach (Resource resource in Resources)
                foreach (solroFen_ColumnDescription column in Description.ObjectColumnDescriptionList)
                    if (resource.Attributes.ContainsKey(column.PitAttribute))
                        resource.Attributes[column.PitAttribute] = Typed(resource.Attributes[column.PitAttribute], column.PitAttributeType, CultureInfo.InvariantCulture);
            // The snapshot is taken after the conversion, so Rollback restores typed values.
            _Stored = Resources.Select(r => r.Copy(r.Id, true)).ToList();
            foreach (Resource resource in Resources)
                Handler.AddRow(BuildRow(resource));
            Handler.LoadCells();
            Handler.SetupToolMenu();
            return true;
        }

        #region Rows

        /// <summary>
        /// BOOL gives true only for the text "True" or "true" and false for anything else, empty
        /// included. INT and DOUBLE give null when the text does not parse in the given format:
        /// with the German culture "1,5" is 1.5, while with the invariant culture "1.5" is.
        /// </summary>
        private static object Typed(object value, solroFen_eAttributeType type, IFormatProvider format)
        {
            string text = Convert.ToString(value, format) ?? "";
            int i;
            double d;
            switch (type)
            {
                case solroFen_eAttributeType.BOOL:
                    return text == "True" || text == "true";
                case solroFen_eAttributeType.INT:
                    return int.TryParse(text, NumberStyles.Integer, format, out i) ? (object)i : null;
                case solroFen_eAttributeType.DOUBLE:
                    return double.TryParse(text, NumberStyles.Float, format, out d) ? (object)d : null;
                default:
                    return text;
            }
        }

        /// <summary>
        /// Makes one cell for each object column and each data column and keeps the resource on the
        /// row, where every handler casts it back.
        /// </summary>
        private solroFen_GridRow BuildRow(Resource resource)
        {
            solroFen_GridRow row = new solroFen_GridRow() { SolroFenWrapperRessource = resource };
            int columns = Description.ObjectColumnDescriptionList.Count + Description.DataColumnDescriptionList.Count;
            for (int col = 0; col < columns; col++)
                row.CellList.Add(new solroFen_GridCell() { GridRow = row, Value = CellValue(resource, col) });
            return row;
        }

        /// <summary>
        /// Column 0 always shows "*". A time-scale column's index minus the object column count is
        /// its position in the time scale's dates: with 4 object columns, column 4 is the first
        /// week. An empty week gives empty texts; a filled week carries the week's date and the
        /// status, and IsInDB is true when the saved copy with the same Id has an appointment that
        /// week.
        /// </summary>
        private solroFen_AttributeValue CellValue(Resource resource, int col)
        {
            if (col == 0)
                return new solroFen_AttributeValue("*", "");
            solroFen_ColumnDescription column = Description.GetColumnDescription(col);
            if (column.PitAttributeType == solroFen_eAttributeType.TIMESCALE)
            {
                DateTime week = Description.TimeScale.DateTimeList[col - Description.ObjectColumnDescriptionList.Count];
                string status;
                resource.Appointments.TryGetValue(week, out status);
                Resource stored = _Stored.FirstOrDefault(r => r.Id == resource.Id);
                return new solroFen_AttributeValue(status == null ? "" : week.ToString(), status ?? "", "", week) { IsInDB = stored != null && stored.Appointments.ContainsKey(week) };
            }
            // A missing attribute leaves value null and text "".
            object value;
            resource.Attributes.TryGetValue(column.PitAttribute, out value);
            string text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
            switch (column.PitAttributeType)
            {
                case solroFen_eAttributeType.BOOL:
                    // Only a boxed bool counts as checked; a string such as "True" shows
                    // unchecked.
                    return new solroFen_AttributeValue(value is bool && (bool)value, "");
                case solroFen_eAttributeType.REFERENCE:
                    // A reference keeps its text as value, display, entity id and sort key.
                    return new solroFen_AttributeValue(text, text) { EntityID = text, ReferenceSortAttributeValue = text };
                default:
                    return new solroFen_AttributeValue(value ?? "", text);
            }
        }

        /// <summary>Writes a cell's value into the resource.</summary>
        private void Write(Resource resource, int col, solroFen_AttributeValue value)
        {
            // A blank or whitespace-only status deletes the week's appointment, any other status
            // is stored trimmed, a reference stores its display name, and other types are
            // converted from the cell's value with the German culture, where an unparseable number
            // is stored as null.
            solroFen_ColumnDescription column = Description.GetColumnDescription(col);
            if (column.PitAttributeType == solroFen_eAttributeType.TIMESCALE)
            {
                if (String.IsNullOrEmpty(value.DisplayName) || value.DisplayName.Trim() == "")
                    resource.Appointments.Remove(value.AppointmentDate);
                else
                    resource.Appointments[value.AppointmentDate] = value.DisplayName.Trim();
            }
            else if (column.PitAttributeType == solroFen_eAttributeType.REFERENCE)
                resource.Attributes[column.PitAttribute] = value.DisplayName;
            else
                resource.Attributes[column.PitAttribute] = Typed(value.Value, column.PitAttributeType, CultureInfo.CurrentCulture);
            // The row is named by the attribute of column 1, read with the indexer, so each
            // resource needs that attribute; a line reads like "update Press 1: Team = A".
            Note("update " + resource.Attributes[Description.GetColumnDescription(1).PitAttribute] + ": " + (column.PitAttribute == "" ? "?" : column.PitAttribute)
                    + (column.PitAttributeType == solroFen_eAttributeType.TIMESCALE ? " " + value.AppointmentDate.ToString("yyyy-MM-dd") + " = " + value.DisplayName : " = " + Convert.ToString(resource.Attributes[column.PitAttribute])));
            Handler.DataModified(true);
        }

        /// <summary>
        /// Recomputes every cell from the resource, so display texts and IsInDB follow the write.
        /// </summary>
        private void RefreshRow(solroFen_GridRow row)
        {
            for (int col = 0; col < row.CellList.Count; col++)
                row.CellList[col].Value = CellValue((Resource)row.SolroFenWrapperRessource, col);
        }

        /// <summary>
        /// Rows are built anew because Rollback replaces the Resource objects, and old rows would
        /// still point at the replaced ones.
        /// </summary>
        private void Rebuild()
        {
            Handler.ClearDataList();
            foreach (Resource resource in Resources)
                Handler.AddRow(BuildRow(resource));
            Handler.ReloadGrid();
        }

        #endregion

        #region Calls from the board

        /// <summary>
        /// A change to a grouping column can move the row into another group, so the whole grid is
        /// reloaded; otherwise only this row is redrawn.
        /// </summary>
        private void UpdateAttribute(solroFen_GridCell cell)
        {
            int col = cell.Cell.Column.Index;
            Write((Resource)cell.GridRow.SolroFenWrapperRessource, col, cell.Value);
            RefreshRow(cell.GridRow);
            if (Handler.HasGroupingColumnChanged(col))
                Handler.ReloadGrid();
            else
                Handler.InvalidateGridRow(cell.GridRow);
        }

        /// <summary>
        /// A reference edit with no display name opens the picker first, and cancelling it writes
        /// nothing. Each row is written, and so logged, on its own.
        /// </summary>
        private void MultiRowEdit(solroFen_AttributeValue value, List<solroFen_GridRow> rows, int col, solroFen_GridRowGroup group)
        {
            solroFen_ColumnDescription column = Description.GetColumnDescription(col);
            if (column.PitAttributeType == solroFen_eAttributeType.REFERENCE && String.IsNullOrEmpty(value.DisplayName))
            {
                string picked = PickEntity(column);
                if (picked == null)
                    return;
                value = new solroFen_AttributeValue(picked, picked);
            }
            foreach (solroFen_GridRow row in rows)
            {
                Write((Resource)row.SolroFenWrapperRessource, col, value);
                RefreshRow(row);
            }
            if (Handler.HasGroupingColumnChanged(col))
                Handler.ReloadGrid();
            else if (group != null)
                Handler.InvalidateGridRowGroup(group);
            else
                foreach (solroFen_GridRow row in rows)
                    Handler.InvalidateGridRow(row);
        }

        /// <summary>
        /// The picked entity goes through UpdateAttribute like a typed edit.
        /// </summary>
        private void SelectEntity(solroFen_GridCell cell)
        {
            string picked = PickEntity(Description.GetColumnDescription(cell.Cell.Column.Index));
            if (picked == null)
                return;
            cell.Value = new solroFen_AttributeValue(picked, picked);
            UpdateAttribute(cell);
        }

        /// <summary>The host's entity picker for a reference column; null when cancelled.</summary>
        private string PickEntity(solroFen_ColumnDescription column)
        {
            string[] entities;
            ReferenceEntities.TryGetValue(column.PitAttribute, out entities);
            Note("picker " + column.PitAttribute);
            using (Form picker = new Form() { Text = column.ReferenceSelectEntityInfo.Title == "" ? column.DisplayName : column.ReferenceSelectEntityInfo.Title, ClientSize = new Size(240, 220), StartPosition = FormStartPosition.CenterParent })
            {
                ListBox list = new ListBox() { Dock = DockStyle.Fill };
                list.Items.AddRange(entities ?? new string[0]);
                Button ok = new Button() { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // Double-clicking an entry acts like pressing OK.
                list.DoubleClick += (s, e) => ok.PerformClick();
                picker.Controls.Add(list);
                picker.Controls.Add(ok);
                picker.AcceptButton = ok;
                // Null both when the dialog is closed without OK and when OK is pressed with
                // nothing selected.
                return picker.ShowDialog() == DialogResult.OK && list.SelectedItem != null ? (string)list.SelectedItem : null;
            }
        }

        /// <summary>
        /// Shows every attribute as "name: value", titled by the column-1 attribute.
        /// </summary>
        private void ShowEntity(solroFen_GridCell cell)
        {
            Resource resource = (Resource)cell.GridRow.SolroFenWrapperRessource;
            string name = Convert.ToString(resource.Attributes[Description.GetColumnDescription(1).PitAttribute]);
            Note("show " + name);
            MessageBox.Show(Handler.MainForm, String.Join(Environment.NewLine, resource.Attributes.Select(a => a.Key + ": " + a.Value)), name);
        }

        private void NewRow()
        {
            Resource resource = new Resource() { Id = ++_NextId };
            // Without this entry, the Note calls that read the column-1 attribute by indexer would
            // throw KeyNotFoundException for the new row.
            resource.Attributes[Description.GetColumnDescription(1).PitAttribute] = "";
            Resources.Add(resource);
            Handler.AddRow(BuildRow(resource));
            Note("new");
            Handler.DataModified(true);
            Handler.ReloadGrid();
        }

        private void CopyRow(solroFen_GridRow row)
        {
            // The copy takes attributes only, not appointments, and gets a new id, so it has no
            // saved counterpart until Save.
            Resource copy = ((Resource)row.SolroFenWrapperRessource).Copy(++_NextId, false);
            Resources.Add(copy);
            Handler.AddRow(BuildRow(copy));
            Note("copy " + copy.Attributes[Description.GetColumnDescription(1).PitAttribute]);
            Handler.DataModified(true);
            Handler.ReloadGrid();
        }

        private void DeleteRow(solroFen_GridRow row)
        {
            Resource resource = (Resource)row.SolroFenWrapperRessource;
            // The resource stays in _Stored until the next Save, so Rollback brings it back.
            Resources.Remove(resource);
            Handler.DeleteDataRow(row);
            Note("delete " + resource.Attributes[Description.GetColumnDescription(1).PitAttribute]);
            Handler.DataModified(true);
            Handler.ReloadGrid();
        }

        private void Save()
        {
            // The snapshot is taken first, then the rows are rebuilt so IsInDB reflects the new
            // saved state.
            _Stored = Resources.Select(r => r.Copy(r.Id, true)).ToList();
            Note("save " + Resources.Count);
            Rebuild();
            Handler.DataModified(false);
        }

        private void Rollback()
        {
            // Copies again, so edits after the rollback leave the snapshot as saved.
            Resources = _Stored.Select(r => r.Copy(r.Id, true)).ToList();
            Note("refresh " + Resources.Count);
            Rebuild();
            Handler.DataModified(false);
        }

        /// <summary>Moves the appointment; a week that is locked (past) neither gives nor takes one.</summary>
        private void MoveAppointment(solroFen_GridCell oldCell, solroFen_GridCell newCell)
        {
            Resource from = (Resource)oldCell.GridRow.SolroFenWrapperRessource;
            Resource to = (Resource)newCell.GridRow.SolroFenWrapperRessource;
            DateTime oldWeek = oldCell.Value.AppointmentDate, newWeek = newCell.Value.AppointmentDate;
            string status;
            bool locked = Description.DisablePassedItems && (DateTime.Now > oldWeek || DateTime.Now > newWeek);
            if (!locked && from.Appointments.TryGetValue(oldWeek, out status))
            {
                from.Appointments.Remove(oldWeek);
                to.Appointments[newWeek] = status;
                Note("move " + oldWeek.ToString("yyyy-MM-dd") + " -> " + newWeek.ToString("yyyy-MM-dd") + " = " + status);
                Handler.DataModified(true);
            }
            else
                Note("move refused");
            // Both rows are refreshed and redrawn even when the move is refused, so the board
            // drops what it showed and shows the resources as they are.
            RefreshRow(oldCell.GridRow);
            RefreshRow(newCell.GridRow);
            Handler.InvalidateGridRow(oldCell.GridRow);
            Handler.InvalidateGridRow(newCell.GridRow);
        }

        #endregion
    }
}
