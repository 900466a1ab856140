/*
 * Defines the grid cells that show and edit the handler's data cells: a base cell that links
 * itself to its solroFen_GridCell, and subclasses for text, reference, combobox, checkbox and
 * timescale columns. Each subclass constructor stores the column description and calls Init. Init
 * sets Value from the data cell, builds a SourceGrid view and editor from the description, and
 * adds a controller whose event is forwarded to the handler reached through
 * GridCell.GridRow.RowGroup.Handler. Edits go back through GridCellValueChanged and reference
 * clicks through OpenSelectEntityDialog. The timescale cell also maps its column to a date, which
 * can make the cell read-only with a darker background.
 */
using System;

using System.Drawing;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

namespace SelleNo
{
    /// <summary>
    /// Ein DisplayItem wird in den CellGrid angezeigt
    /// </summary>
    public class SolroFen_GridDisplayItem : SourceGrid.Cells.Cell
    {
        #region private 

        /// <summary>
        /// Background given to required cells whose display text is empty; it defaults to Coral.
        /// </summary>
        private Color _NeededColor = Color.Coral;
        private bool _IsGroupHeaderEditable;
        private solroFen_GridCell _GridCell;
        private bool _NotifySolroFenCore = true;

        #endregion

        #region public

        public bool NotifySolroFenCore
        {
            get { return _NotifySolroFenCore; }
            set { _NotifySolroFenCore = value; }
        }

        public Color NeededColor
        {
            get { return _NeededColor; }
            set { _NeededColor = value; }
        }

        /// <summary>
        /// Editierbarkeit der Gruppenüberschrift
        /// </summary>
        public bool IsGroupHeaderEditable
        {
            get { return _IsGroupHeaderEditable; }
            set { _IsGroupHeaderEditable = value; }
        }

        /// <summary>
        /// Die ColumnDescription
        /// </summary>
        public solroFen_ColumnDescription ColumnDesc { get; set; }

        /// <summary>
        /// Die Grid-Zelle
        /// </summary>
        public solroFen_GridCell GridCell
        {
            get { return _GridCell; }
            set 
            { 
                // The setter links both ways, so the data cell's Cell points back to this display
                // cell; a null value throws on the next line.
                _GridCell = value;
                _GridCell.Cell = this;
            }
        }

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayItem()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="value">Wert im Grid</param>
        /// <param name="gridCell">Die Grid-Zelle</param>
        public SolroFen_GridDisplayItem(object value, solroFen_GridCell gridCell)
            : base(value)
        {
            // Assigns through the property so the back-link is set as well.
            GridCell = gridCell;
        }
    }

    /// <summary>
    /// Anzeige als Textbox
    /// </summary>
    public class SolroFen_GridDisplayTextCell : SolroFen_GridDisplayItem
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayTextCell()
        {
            // In a freshly built cell GridCell and ColumnDesc are still null, so this check fails
            // and Init is skipped; the cell gets none of the setup Init does.
            if (GridCell != null && ColumnDesc != null)
                Init();
        }

    /// <summary>
    /// Konstruktor
    /// </summary>

        public SolroFen_GridDisplayTextCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
        : base("", gridCell)
        {
            // ColumnDesc must be set before Init, which reads it throughout.
            ColumnDesc = columnDisc;
            Init();
        }

        /// <summary>
        /// Initialisiert diesen Cell mit den benötigten Werten
        /// </summary>
        private void Init()
        {
            Value = GridCell.Value.DisplayName;

            // The editor works on strings, opens on double-click, allows multiline text per the
            // description and is disabled when the column is Readonly.
            SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor.Control.Multiline = ColumnDesc.MultilineText;
            editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
            editor.EnableEdit = !ColumnDesc.Readonly;
            Editor = editor;

            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
            view.WordWrap = true;
            view.TrimmingMode = SourceGrid.TrimmingMode.Char;

            // Numeric columns are right-aligned; the other text types keep the default alignment.
            if (ColumnDesc.PitAttributeType == solroFen_eAttributeType.INT || ColumnDesc.PitAttributeType == solroFen_eAttributeType.DOUBLE)
            {
                view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
            }

            view.BackColor = ColumnDesc.DefaultDataItemView.BackColor;
            // A required column with empty text is highlighted with NeededColor instead of the
            // column's default back color.
            if (ColumnDesc.Needed && GridCell.Value.DisplayName == "")
            {
                view.BackColor = NeededColor;
            }
            view.ForeColor = ColumnDesc.DefaultDataItemView.ForeColor;

            View = view;

            // The controller's value-changed event reports the edit to the handler, passing this
            // cell and true.
            EventOverloadsTextboxCell evt = new EventOverloadsTextboxCell();
            evt.EvtDelegateGridDisplayItemValueChanged += new DelegateGridDisplayItemValueChanged(cellControler_EvtDelegateGridDisplayItemValueChanged);

            AddController(evt);
        }

        /// <summary>
        /// Ein SolroFen_ColumnDescription mit Entity wurde angeklickt, öffnet den Auswahldialog
        /// </summary>
        private void eventDoubleclick_EvtOpenShowEntityDialog()
        {
            // Asks the handler to show its entity dialog for this cell.
            GridCell.GridRow.RowGroup.Handler.ShowEntityDialog(this, true);
        }

        /// <summary>
        /// Der Datensatz wird bearbeitet
        /// </summary>
        private void cellControler_EvtDelegateGridDisplayItemValueChanged(CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true);
        }
    }

    /// <summary>
    /// Anzeige als Anzeige mit Auswahldialog
    /// </summary>
    public class SolroFen_GridDisplayReferenceCell : SolroFen_GridDisplayItem
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayReferenceCell()
        {
            // As in the text cell, both properties are still null here, so Init does not run.
            if (GridCell != null && ColumnDesc != null)
                Init();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayReferenceCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
    : base("", gridCell)
        {
            ColumnDesc = columnDisc;
            Init();
        }

        /// <summary>
        /// Initialisiert diesen Cell mit den benötigten Werten
        /// </summary>
        private void Init()
        {
            Value = GridCell.Value.DisplayName;

            // ReferenceControlView keeps its own back color unless the column is required and the
            // text is empty.
            ReferenceControlView view = new ReferenceControlView();
            if (ColumnDesc.Needed && GridCell.Value.DisplayName == "")
            {
                view.BackColor = NeededColor;
            }
            View = view;

            EventOverloadsReferenceCell evt = new EventOverloadsReferenceCell();
            // Clicks open the handler's selection dialog rather than an inline editor.
            evt.EvtOpenSelectDialog += new DelegateReferenceCellClicked(eventOverload_EvtOpenSelectDialog);
 
            AddController(evt);
        }

        /// <summary>
        /// Der Datensatz wurde angeklickt->SelektDialog anzeigen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventOverload_EvtOpenSelectDialog(CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.OpenSelectEntityDialog(this, true);
        }
    }

    /// <summary>
    /// Anzeige als Dropdown-Menü
    /// </summary>
    public class SolroFen_GridDisplayComboboxCell : SolroFen_GridDisplayItem
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayComboboxCell()
        {
            // Init is skipped here for the same reason as in the text cell.
            if (GridCell != null && ColumnDesc != null)
                Init();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayComboboxCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
        : base("", gridCell)
        {
            ColumnDesc = columnDisc;
            Init();
        }

        /// <summary>
        /// Initialisiert diesen Cell mit den benötigten Werten
        /// </summary>
        private void Init()
        {
            Value = GridCell.Value.DisplayName;

            SourceGrid.Cells.Views.Cell viewComboBox = new SourceGrid.Cells.Views.Cell();
            // The editor is a SourceGrid combobox over the column's ComboBoxItems, opened by
            // double-click. Unlike the text cell, Readonly and Needed are not consulted.
            SourceGrid.Cells.Editors.ComboBox cb = new SourceGrid.Cells.Editors.ComboBox(typeof(string), ColumnDesc.ComboBoxItems, true);
            cb.EditableMode = SourceGrid.EditableMode.DoubleClick;
            Editor = cb;

            viewComboBox.BackColor = ColumnDesc.DefaultDataItemView.BackColor;
            viewComboBox.ForeColor = ColumnDesc.DefaultDataItemView.ForeColor;

            View = viewComboBox;

            EventOverloadsComboboxCell evt = new EventOverloadsComboboxCell();
            evt.EvtDelegateGridDisplayItemValueChanged +=new DelegateGridDisplayItemValueChanged(eventOverload_EvtDelegateGridDisplayItemValueChanged);

            AddController(evt);
        }

        /// <summary>
        /// Die Auswahl wurde geändert
        /// </summary>
        private void eventOverload_EvtDelegateGridDisplayItemValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true); 
        }
    }

    /// <summary>
    /// Anzeige als Boolean-Anzeige - hier Checkbox
    /// </summary>
    public class SolroFen_GridDisplayCheckboxCell : SolroFen_GridDisplayItem
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayCheckboxCell()
        {
            // Only GridCell is checked here, and it is still null in a new cell, so Init is
            // skipped.
            if (GridCell != null)
                Init();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayCheckboxCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
        {
            // The parameterless base constructor runs first, so the back-link comes from assigning
            // GridCell here, and Init then supplies Value.
            GridCell = gridCell;
            ColumnDesc = columnDisc;
            Init();
        }

        /// <summary>
        /// Initialisiert diesen Cell mit den benötigten Werten
        /// </summary>
        private void Init()
        {
            // Takes the data cell's Value rather than its DisplayName, unlike the other cell
            // types.
            Value = GridCell.Value.Value;
            View = new CheckboxControlView();

            EventOverloadsCheckboxCell evt = new EventOverloadsCheckboxCell();
            evt.EvtDelegateGridDisplayItemValueChanged += new DelegateGridDisplayItemValueChanged(events_EvtDelegateGridDisplayItemValueChanged);

            AddController(evt);
        }

        /// <summary>
        /// Der Wert wurde geändert
        /// </summary>
        private void events_EvtDelegateGridDisplayItemValueChanged(CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true);
        }
    }

    /// <summary>
    /// Anzeige ist ein Terminbalken
    /// </summary>
    public class SolroFen_GridDisplayCalandarItemCell : SolroFen_GridDisplayItem
    {
        #region private

        private bool isOverloadedView = false;
        private solroFen_ItemClassView _OverloadView;

        /// <summary>
        /// Handler given by the loader and passed to the timescale controller; change events still
        /// go to the handler reached through GridCell.
        /// </summary>
        private solroFen_GridHandler _Handler;

        /// <summary>
        /// Created only once by Init, so a repeated Init call adds no second controller.
        /// </summary>
        private EventOverloadsTimeScaleCell _eventOverload; // eventOverload für die DynamicTimeScaleCell

        /// <summary>
        /// Init runs inside the constructor, before the loader places the cell in the grid, so it
        /// uses this stored index rather than Column.Index.
        /// </summary>
        private int _columnIdx = 0; // enthält den colIndex vom DataGridCellCell

        #endregion


        #region public

        /// <summary>
        /// Overload View with same class
        /// </summary>
        public solroFen_ItemClassView OverloadView
        {
            get { return _OverloadView; }
            set { _OverloadView = value; }
        }

        /// <summary>
        /// return if there a class to overload
        /// </summary>
        public bool IsOverloadedView
        {
            get { return isOverloadedView; }
            set { isOverloadedView = value; }
        }

        #endregion



        /// <summary>
        /// Konstruktor
        /// </summary>
        public SolroFen_GridDisplayCalandarItemCell()
        {
            // As in the other cells, GridCell and ColumnDesc are null here, so Init is skipped.
            if (GridCell != null && ColumnDesc != null)
                Init();
        }
    

        /// <summary>
        /// Konstruktor, erhält zusätzlich den Spaltenindex
        /// </summary>
        public SolroFen_GridDisplayCalandarItemCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc, int col, solroFen_GridHandler handler)
        : base("", gridCell)
        {
            ColumnDesc = columnDisc;
            _columnIdx = col;
            _Handler = handler;
            Init();
        }

        public String GetDateTimeValue()
        {
            // Maps the grid column to a timescale date; for example, with 3 object columns, column
            // 5 maps to DateTimeList[2]. An index outside the list yields default(DateTime), and
            // ToString formats the result with the current culture.
            int dataColIndex = Column.Index - GridCell.GridRow.RowGroup.Handler.GridDescription.ObjectColumnDescriptionList.Count; // bestimmt column index from timescale

            DateTime colDT = new DateTime();
            if (dataColIndex >= 0 && dataColIndex < GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList.Count)
            {
                colDT = GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList[dataColIndex];
            }

            return colDT.ToString();
        }

        public DateTime GetDateTime()
        {
            // Uses the same mapping as GetDateTimeValue but returns the DateTime itself; columns
            // outside the list give DateTime.MinValue.
            int dataColIndex = Column.Index - GridCell.GridRow.RowGroup.Handler.GridDescription.ObjectColumnDescriptionList.Count; // bestimmt column index from timescale

            DateTime colDT = new DateTime();
            if (dataColIndex >= 0 && dataColIndex < GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList.Count)
            {
                colDT = GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList[dataColIndex];
            }

            return colDT;
        }

        /// <summary>
        /// Colors and font start from the column's DefaultDataItemView. A matching class view can
        /// override them along with the text and editability, context menu items can recolor the
        /// background, and passed dates can make the cell read-only and darker. Each run of Init
        /// replaces Value and View.
        /// </summary>
        public void Init()
        {
            // Werte für diesen Cell
            string cellText = "";
            bool readOnly = false;

            #region Color and Font Informations

            // mit Defaultfomatierung initialisiert Enddefinition erfolgt final zum Ende der Methode
            Color cellForeColor = ColumnDesc.DefaultDataItemView.ForeColor;
            Color cellBackColor = ColumnDesc.DefaultDataItemView.BackColor;
            Font cellFont = ColumnDesc.DefaultDataItemView.CellFont;

            cellText = GridCell.Value.DisplayName;
            if (cellText.Trim() != "")
            {
                int dataColIndex = _columnIdx - GridCell.GridRow.RowGroup.Handler.GridDescription.ObjectColumnDescriptionList.Count; // bestimmt column index from timescale
                if (dataColIndex >= 0 && dataColIndex < GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList.Count)
                {
                    DateTime date = GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList[dataColIndex];

                    int currentWeek = solroFen_CalendarWeek.GetCalendarWeek1(date).Week;
                    int currentYear = solroFen_CalendarWeek.GetCalendarWeek1(date).Year;
                }
            }

            _OverloadView = null;
            IsOverloadedView = false;
            // When the data cell names a class, each class view with exactly that ClassName
            // overrides colors, font, read-only state and the shown text. If several match, the
            // last one wins and becomes OverloadView.
            if (!String.IsNullOrEmpty(GridCell.Value.Classname) && GridCell.GridRow.RowGroup.Handler.GridDescription.AppointmentClassViewList != null)
            {
                foreach (solroFen_ItemClassView classView in GridCell.GridRow.RowGroup.Handler.GridDescription.AppointmentClassViewList)
                {
                    if (classView.ClassName == GridCell.Value.Classname)
                    {
                        cellForeColor = classView.ForeColor;
                        cellBackColor = classView.BackColor;
                        cellFont = classView.CellFont;
                        readOnly = !classView.Editable;
                        cellText = classView.Value;

                        isOverloadedView = true;
                        _OverloadView = classView;
                    }
                }
            }
            #endregion

            Value = cellText;

            SourceGrid.Cells.Views.Cell dynamicTimeScaleCell = new SourceGrid.Cells.Views.Cell();

            dynamicTimeScaleCell.BackColor = cellBackColor;

            // Set the Color from Item-Context
            if (ColumnDesc.AppointItemContextMenu != null && isOverloadedView == false)
            {
                // Context menu colors apply only when no class view matched; the background of the
                // last item whose Item equals the cell text wins.
                foreach (solroFen_AppointmentContextMenuItem p in ColumnDesc.AppointItemContextMenu)
                {
                    if (cellText == p.Item)
                    {
                        dynamicTimeScaleCell.BackColor = p.BackColor;
                    }
                }
            }

            dynamicTimeScaleCell.ForeColor = cellForeColor;
            dynamicTimeScaleCell.Font = cellFont;
            dynamicTimeScaleCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // Wenn die Einstellung gesetzt ist und die Spalte einen Timescale enthält, wird geprüft, ob das Datum schon vorbei ist. Ist es das der nicht änderbar (anderes Backgroundenfarbe)
            if (GridCell.GridRow.RowGroup.Handler.GridDescription.DisablePassedItems && !readOnly)
            {
                // With DisablePassedItems set, a cell that is not already read-only becomes
                // read-only and darker when its column date is earlier than now. A column outside
                // DateTimeList keeps default(DateTime), which is always earlier than now, so such
                // a cell is treated as passed.
                int dataColIndex = _columnIdx - GridCell.GridRow.RowGroup.Handler.GridDescription.ObjectColumnDescriptionList.Count;
                DateTime colDT = new DateTime();
                if (dataColIndex >= 0 && dataColIndex < GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList.Count)
                {
                    colDT = GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList[dataColIndex];
                }

                if (DateTime.Now > colDT)
                {
                    readOnly = true;

                    // Farbe zum deaktivieren mit der Termineigenen Farbe erstellen
                    Color disableColor = GetDisableColor(dynamicTimeScaleCell.BackColor);
                    // The darker color is derived from whatever background was chosen above, so a
                    // class or context menu color is darkened rather than replaced by the default.
                    dynamicTimeScaleCell.BackColor = disableColor;
                }
            }         

            View = dynamicTimeScaleCell;

            // Only the first Init adds the controller, so the readOnly value it receives comes
            // from that first run.
            if (_eventOverload == null)
            {
                _eventOverload = new EventOverloadsTimeScaleCell(ColumnDesc, readOnly, _Handler);    
                _eventOverload.EvtDelegateGridDisplayItemValueChanged += new DelegateGridDisplayItemValueChanged(eventOverload_EvtDelegateGridDisplayItemValueChanged);
                AddController(_eventOverload);
            }
        }

        /// <summary>
        /// Der Termin wurde verschoben
        /// </summary>
        private void eventOverload_EvtDelegateGridDisplayItemValueChanged(CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true);
        }

        /// <summary>
        /// Berechnet die Deaktivierungsfarbe zur übergebene Farbe
        /// </summary>
        /// <param name="color">Eine Farbe</param>
        /// <returns>returnt die abgedunkelte Farbe</returns>
        private Color GetDisableColor(Color color)
        {
            // Scales each channel to 90 percent and truncates, and the result is opaque because
            // the original alpha is dropped. For example, (200, 100, 50) becomes (180, 90, 45),
            // and a channel of 255 becomes 229.
            double R = color.R * 0.9;
            double G = color.G * 0.9;
            double B = color.B * 0.9;

            return Color.FromArgb((int)R, (int)G, (int)B);
        }
    }
}
