/*
 * Builds the cells of a group header row in a SourceGrid grid, and the controllers that react to
 * input on them. The text, reference, combobox, checkbox and calendar group cells take their
 * colours and font from the first entry of the grid description's GroupViewList, or from the
 * column's DefaultDataItemView when that list is empty. Each of them fills its text from the
 * underlying grid cell and attaches one controller. The controllers filter SourceGrid events
 * (value changes, clicks, mouse and key input) and raise a delegate, which the cell passes to the
 * row group's Handler, mostly as GridCellValueChanged(this, true). The collapse cell instead flips
 * the group's Collapsed flag and redraws the grid, and the reference cell opens a select dialog.
 * Three custom views draw an image, or a shortened text with a button, in place of the normal cell
 * content.
 */
using System;
using System.Text;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SelleNo.Properties;
using SourceGrid.Cells.Views;
using DevAge.Drawing;
using System.Diagnostics;
using System.Drawing;

namespace SelleNo
{
    /// <summary>
    /// Zeigt an, ob die Gruppenzeile minimiert ist, oder nicht.
    /// </summary>
    public class SolroFen_GridDisplayGroupCellCollapsed : SolroFen_GridDisplayItem
    {
        public bool IsCollapsed { get; set; }
        public solroFen_GridRowGroup Group { get; set; }

        /// <summary>
        /// The parameterless constructor runs Init only when GridCell is already set, because Init
        /// dereferences GridCell.GridRow.RowGroup.
        /// </summary>
        public SolroFen_GridDisplayGroupCellCollapsed() { if (GridCell != null) Init(); }

        public SolroFen_GridDisplayGroupCellCollapsed(object value, solroFen_GridCell gridCell)
            : base(value, gridCell)
        {
            Init();
        }

        private void Init()
        {
            GroupHeaderControlView v = new GroupHeaderControlView();
            this.View = v;
            // The value is the string "True" or "False", which GroupHeaderControlView turns into
            // the open image (collapsed) or the close image (expanded).
            this.Value = this.GridCell.GridRow.RowGroup.Collapsed.ToString();
            EventOverloadsColapsedGroupCell eventOverload = new EventOverloadsColapsedGroupCell();
            // The controller flips RowGroup.Collapsed itself on a click in the row's first cell
            // and then calls this handler, so the handler only refreshes the cell text and the
            // grid.
            eventOverload.EvtDelegateUpdateGrid += overload_EvtDelegateUpdateGrid;
            AddController(eventOverload);
        }

        private void overload_EvtDelegateUpdateGrid()
        {
            Trace.WriteLine("Vor dem Updateaufruf");

            // The grid stays disabled while InvalidateGrid(true) rebuilds it, and it is enabled
            // again only if that call returns normally; an exception leaves it disabled.
            Grid.Enabled = false;
            Value = IsCollapsed.ToString();
            GridCell.GridRow.RowGroup.Handler.InvalidateGrid(true);
            Grid.Enabled = true;
        }
    }

    /// <summary>
    /// Anzeige der Gruppendefinition und Bearbeitung wenn bearbeitbar
    /// </summary>
    public class SolroFen_GridDisplayGroupTextCell : SolroFen_GridDisplayItem
    {
        public SolroFen_GridDisplayGroupTextCell()
        {
            if (GridCell != null)
                Init();
        }

        public SolroFen_GridDisplayGroupTextCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
            : base("", gridCell)
        {
            ColumnDesc = columnDisc;

            Init();
        }

        private void Init()
        {
            #region Grid-Handler Value

            // A null raw value is shown as an empty string; any other value is shown through
            // ToString.
            object v = GridCell.Value.Value;
            string value2Display = "";
            if (v != null)
                value2Display = v.ToString();

            Value = value2Display;

            #endregion
           
            //Es muss ein Wert in die Liste eingetragen sein sonst wird die DefaultItemView zur Darstellung verwendet.

            solroFen_ItemView[] views = GridCell.GridRow.RowGroup.Handler.GridDescription.GroupViewList;
            // Only the first GroupViewList entry is used; with three entries, views[0] wins and
            // the other two are ignored.
            solroFen_ItemView groupView = ColumnDesc.DefaultDataItemView;

            if (views.Length != 0)
            {
                groupView = views[0];
            }

            Cell viewCell;

            //Wenn ein bestimmtes Attribut oder eine ganze Spalte konfiguriert ist, dann kann der Gruppentext editiert werden
            if (ColumnDesc.SetGroupHeaderEditable)
            {
                // An editor is set only for editable group headers; editing starts on a double
                // click, and the editor is multiline when the column asks for it.
                TextBox editor = new TextBox(typeof(string));
                editor.Control.Multiline = ColumnDesc.MultilineText;
                editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
                editor.EnableEdit = true;

                this.Editor = editor;
            }
            //die Ansicht der Zelle - Gruppentext - wird so oder so erstellt
            viewCell = new Cell();
            viewCell.WordWrap = ColumnDesc.ContentWordWrap;

            // Numeric columns (INT or DOUBLE) show their group text aligned to the right.
            if (ColumnDesc.PitAttributeType == solroFen_eAttributeType.INT || ColumnDesc.PitAttributeType == solroFen_eAttributeType.DOUBLE)
            {
                viewCell.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
            }
            this.View = viewCell;
            viewCell.BackColor = groupView.BackColor;
            viewCell.ForeColor = groupView.ForeColor;
            viewCell.Font = groupView.CellFont;
            viewCell.ForeColor = ColumnDesc.DefaultDataItemView.ForeColor;
         
            //Hinzufuegen des Eventhandlers
            EventOverloadsTextboxCell eventOverload = new EventOverloadsTextboxCell();
            // An edit reaches the Handler only after EventOverloadsTextboxCell has cleaned up
            // numeric input and the cell's NotifySolroFenCore flag allows it.
            eventOverload.EvtDelegateGridDisplayItemValueChanged += cellControler_EvtDelegateGridDisplayItemValueChanged;
             
            

            AddController(eventOverload);
        }

        private void cellControler_EvtDelegateGridDisplayItemValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            //Bei Referenzanzeige wird das angezeigte generell mit dem DisplayNameProperty ausgetauscht, der wert davon kann aber in den Propertyeigenschaften wieder vom wert abweichen - kommt drauf an, ob die Eigenschaft hier wieder zurueckgespielt wurde.
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true);
        }
    }
    /// <summary>
    /// Anzeige der Gruppendefinition und Bearbeitung wenn bearbeitbar in einer Combobox
    /// </summary>
    public class SolroFen_GridDisplayGroupReferenceCell : SolroFen_GridDisplayItem
    {
        public SolroFen_GridDisplayGroupReferenceCell()
        {
            if (GridCell != null)
                Init();
        }

        public SolroFen_GridDisplayGroupReferenceCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
            : base("", gridCell)

        {
            ColumnDesc = columnDisc;

            Init();
        }

        private void Init()
        {
            // Reference cells show the DisplayName of the grid cell value, not its raw Value.
            Value = GridCell.Value.DisplayName;
            //Es muss ein Wert in die Liste eingetragen sein sonst wird die DefaultItemView zur Darstellung verwendet.

            solroFen_ItemView[] views = GridCell.GridRow.RowGroup.Handler.GridDescription.GroupViewList;
            solroFen_ItemView groupView = ColumnDesc.DefaultDataItemView;


            if (views.Length != 0)
            {
                groupView = views[0];
            }
            //Wenn ein bestimmtes Attribut oder eine ganze Spalte konfiguriert ist, dann kann der Gruppentext editiert werden
            if (ColumnDesc.SetGroupHeaderEditable)
            {
                // The editable form draws a reference button whose rectangle is used for hit
                // testing on mouse up; only the background is taken from the group view, the text
                // colour and font come from the cell's ElementText.
                ReferenceControlView v = new ReferenceControlView();
                v.BackColor = groupView.BackColor;
                this.View = v;
            }
            else
            {
                Cell v = new Cell();
                v.BackColor = groupView.BackColor;
                v.ForeColor = groupView.ForeColor;
                v.Font = groupView.CellFont;
                this.View = v;
            }
            //Hinzufuegen des Eventhandlers
            EventOverloadsReferenceCell eventOverload = new EventOverloadsReferenceCell();
            // The select dialog opens only when the mouse is released inside the button rectangle
            // that ReferenceControlView recorded on its last draw.
            eventOverload.EvtOpenSelectDialog += eventOverload_EvtOpenSelectDialog;
            AddController(eventOverload);
        }

        private void eventOverload_EvtOpenSelectDialog(SourceGrid.CellContext sender, System.EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.OpenSelectEntityDialog(this, true);
        }
    }

    /// <summary>
    /// Anzeige der Gruppendefinition und Bearbeitung wenn bearbeitbar in einer Combobox
    /// </summary>
    public class SolroFen_GridDisplayGroupComboboxCell : SolroFen_GridDisplayItem
    {
        public SolroFen_GridDisplayGroupComboboxCell()
        {
            if (GridCell != null)
                Init();
        }

        public SolroFen_GridDisplayGroupComboboxCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
            : base("", gridCell)
        {
            ColumnDesc = columnDisc;

            Init();
        }

        private void Init()
        {
            //Es muss ein Wert in die Liste eingetragen sein sonst wird die DefaultItemView zur Darstellung verwendet.

            solroFen_ItemView[] views = GridCell.GridRow.RowGroup.Handler.GridDescription.GroupViewList;
            solroFen_ItemView groupView = ColumnDesc.DefaultDataItemView;


            if (views.Length != 0)
            {
                groupView = views[0];
            }

            Value = GridCell.Value.DisplayName;

            Cell viewCell = new Cell();

            //Wenn ein bestimmtes Attribut oder eine ganze Spalte konfiguriert ist, dann kann der Gruppentext editiert werden
            if (ColumnDesc.SetGroupHeaderEditable)
            {
                // The combobox lists ColumnDesc.ComboBoxItems and opens on a double click; without
                // SetGroupHeaderEditable no editor is set and the cell is display only.
                ComboBox editor = new ComboBox(typeof(string), ColumnDesc.ComboBoxItems, true);
                editor.EditableMode = SourceGrid.EditableMode.DoubleClick;
                this.Editor = editor;
            }

            viewCell.BackColor = groupView.BackColor;
            viewCell.ForeColor = groupView.ForeColor;
            viewCell.Font = groupView.CellFont;
            this.View = viewCell;

            //Hinzufuegen des Eventhandlers
            EventOverloadsComboboxCell eventOverload = new EventOverloadsComboboxCell();
            eventOverload.EvtDelegateGridDisplayItemValueChanged += eventOverload_EvtDelegateGridDisplayItemValueChanged;

            AddController(eventOverload);


        }

        private void eventOverload_EvtDelegateGridDisplayItemValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true);
        }
    }

    /// <summary>
    /// Anzeige der Gruppendefinition und Bearbeitung wenn bearbeitbar in einer CheckBox
    /// </summary>
    public class SolroFen_GridDisplayGroupCheckboxCell : SolroFen_GridDisplayItem
    {
        public SolroFen_GridDisplayGroupCheckboxCell()
        {
            if (GridCell != null)
                Init();
        }

        /// <summary>
        /// Unlike the other group cells, this constructor assigns GridCell directly and does not
        /// pass a start value to the base constructor.
        /// </summary>
        public SolroFen_GridDisplayGroupCheckboxCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc)
        {
            GridCell = gridCell;
            ColumnDesc = columnDisc;
            Init();
        }

        private void Init()
        {

            //Es muss ein Wert in die Liste eingetragen sein sonst wird die DefaultItemView zur Darstellung verwendet.

            solroFen_ItemView[] views = GridCell.GridRow.RowGroup.Handler.GridDescription.GroupViewList;
            solroFen_ItemView groupView = ColumnDesc.DefaultDataItemView;


            if (views.Length != 0)
            {
                groupView = views[0];
            }
            //Wenn ein bestimmtes Attribut oder eine ganze Spalte konfiguriert ist, dann kann der Gruppentext editiert werden
            if (ColumnDesc.SetGroupHeaderEditable)
            {
                // CheckboxControlView draws an image only when the value text is exactly "True" or
                // "False"; any other value leaves the cell empty.
                this.View = new CheckboxControlView();
                this.View.BackColor = groupView.BackColor;

            }
            else
            {
                this.View = new Cell();
                this.View.BackColor = groupView.BackColor;
                //Bei Checkboxen gibt es keine Anzeigefarbe forecolor und Schrift.
                this.View.ForeColor = groupView.ForeColor;
                this.View.Font = groupView.CellFont;
            }

            //Hinzufuegen des Eventhandlers
            EventOverloadsCheckboxCell eventOverload = new EventOverloadsCheckboxCell();
            // The checkbox controller toggles the value on a double click and then reports it
            // through this handler.
            eventOverload.EvtDelegateGridDisplayItemValueChanged += events_EvtDelegateGridDisplayItemValueChanged;

            AddController(eventOverload);


        }

        private void events_EvtDelegateGridDisplayItemValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true);
        }
    }

    /// <summary>
    /// Kalandardarstellung in der Gruppenzeile
    /// </summary>
    public class SolroFen_GridDisplayGroupCalandarItemCell : SolroFen_GridDisplayItem
    {
        /// <summary>
        /// Created once by the first Init; later calls to Init keep this controller, and with it
        /// the disabled state computed that first time.
        /// </summary>
        private EventOverloadsTimeScaleCell _eventOverload;
        private bool isOverloadedView = false;
        private solroFen_ItemClassView _OverloadView;
        /// <summary>
        /// Absolute grid column index; the time-scale date is found by subtracting the number of
        /// object columns.
        /// </summary>
        private int _ColumnIdx;
        private solroFen_GridRowGroup _RowGroup;
        private solroFen_GridHandler _Handler;

        public solroFen_ItemClassView OverloadView
        {
            get { return _OverloadView; }
            set { _OverloadView = value; }
        }

        public bool IsOverloadedView
        {
            get { return isOverloadedView; }
            set { isOverloadedView = value; }
        }

        public SolroFen_GridDisplayGroupCalandarItemCell()
        {
            if (GridCell != null)
                Init();
        }

        public SolroFen_GridDisplayGroupCalandarItemCell(solroFen_GridCell gridCell, solroFen_ColumnDescription columnDisc, int col, solroFen_GridRowGroup rowGroup, solroFen_GridHandler handler)
            : base("", gridCell)
        {
            ColumnDesc = columnDisc;
            _ColumnIdx = col;
            _RowGroup = rowGroup;
            _Handler = handler;
            Init();
        }

        public void Init()
        {
            string toDisplay = "";
            //Wenn die Gruppe eingeklappt ist, kann durch die Gruppenzelle ein Hinweis angezeigt werden. Das ist der Fall, wenn in einer zur Gruppe gehoerenden Zeile ein Eintrag zu finden ist.
            if (_RowGroup.Collapsed)
            {
                // For a collapsed group, "X" is shown as soon as any member row has a non-empty
                // value in this column; with three rows where only the second holds "A", the loop
                // stops at the second row.
                foreach (solroFen_GridRow row in _RowGroup.GridRows)
                {

                    if (row.CellList[_ColumnIdx].Value.Value != null && row.CellList[_ColumnIdx].Value.Value.ToString() != "")
                    {
                        toDisplay = "X";

                        break;
                    }
                }
            }
            solroFen_ItemView[] views = GridCell.GridRow.RowGroup.Handler.GridDescription.GroupViewList;
            solroFen_ItemView groupView = ColumnDesc.DefaultDataItemView;
            if (views.Length != 0)
            {
                groupView = views[0];
            }


            bool disabled = false;
            Color cellForeColor = groupView.ForeColor;
            Color cellBackColor = groupView.BackColor;
            Font groupFont = groupView.CellFont;
            // Each Init clears any overload view, so a group cell never starts with an overloaded
            // appearance.
            _OverloadView = null;
            IsOverloadedView = false;

            // This local Cell hides the inherited View property until it is assigned to this.View
            // below.
            Cell View = new Cell();
            View.BackColor = cellBackColor;
            View.ForeColor = cellForeColor;
            View.Font = groupFont;

            Value = toDisplay;


            #region Logik fuer deaktivierung von Zelleneintraegen

            //Eintraege von heute koennen veraendert werden, nicht mehr aber die Vergangenheit
            if (this.GridCell.GridRow.RowGroup.Handler.GridDescription.DisablePassedItems == true)
            {
                // Example: with 4 object columns, grid column 6 gives idx 2 and so
                // DateTimeList[2]. An index out of range leaves dt at the default DateTime, which
                // is always earlier than now, so the cell becomes disabled.
                int idx = _ColumnIdx - GridCell.GridRow.RowGroup.Handler.GridDescription.ObjectColumnDescriptionList.Count;
                DateTime dt = new DateTime();
                if (idx >= 0 && idx < GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList.Count)
                {
                    dt = GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList[idx];
                }

                if (DateTime.Now > dt)
                {
                    disabled = true;
                }
            }
            #endregion
            this.View = View;

            // The cell is also disabled when the group header is not editable, or when the column
            // is read-only.
            if (!disabled)
            {
                if (!ColumnDesc.SetGroupHeaderEditable)
                {                  
                    disabled = true;
                }
            }

            //Lieber auf einen Event in der ColumnDescription hoeren, aber das blockt. Daher wird garnicht mehr erst ein Event ausgeloest, wenn fuer die entsprechende Spalte kein anlegen, aendern moeglich ist.
            if (ColumnDesc.Readonly == true)
            {
                disabled = true;
            }

                if (_eventOverload == null)
                {
                // The disabled flag is fixed at construction; the controller then ignores every
                // mouse and menu action on this cell.
                _eventOverload = new EventOverloadsTimeScaleCell(ColumnDesc, disabled, _Handler);
                _eventOverload.EvtDelegateGridDisplayItemValueChanged += eventOverload_EvtDelegateGridDisplayItemValueChanged;
                AddController(_eventOverload);
                }
        }

        private void eventOverload_EvtDelegateGridDisplayItemValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            GridCell.GridRow.RowGroup.Handler.GridCellValueChanged(this, true);
        }

        /// <summary>
        /// Darkens a colour by scaling each channel to 90 percent and dropping alpha; for example
        /// (200, 100, 50) becomes the opaque colour (180, 90, 45).
        /// </summary>
        private Color GetDisableColor(Color color)
        {
            double r, g, b;
            r = color.R * 0.9;
            g = color.G * 0.9;
            b = color.B * 0.9;
            return Color.FromArgb((int)r,(int)g,(int)b);
        }
    }

    /// <summary>
    /// Sucht nach Aenderungen und sendet diese dann weg. 
    /// </summary>
    public class EventOverloadsTextboxCell : SourceGrid.Cells.Controllers.ControllerBase
    {
        public event DelegateGridDisplayItemValueChanged EvtDelegateGridDisplayItemValueChanged;

        /// <summary>
        /// The type checks compare exact types, so subclasses of the two text cell classes are
        /// ignored.
        /// </summary>
        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);

            if (sender.Cell.GetType() != typeof(SolroFen_GridDisplayTextCell))
            {
                if ((sender.Cell.GetType() != typeof(SolroFen_GridDisplayGroupTextCell)))
                    return;
            }
            SolroFen_GridDisplayItem cell = ((SolroFen_GridDisplayItem)sender.Cell);
            
            //Bei den Zahlenformaten bitte den eventuell falsch eingegebenen Wert umformatieren und den Wert wird nicht weitergeleitet.
            solroFen_ColumnDescription cd = cell.GridCell.GridRow.RowGroup.Handler.GridDescription.GetColumnDescription(cell.Column.Index) as solroFen_ColumnDescription;

            if (sender.Value != null)
            {
                // For numeric columns the new text is filtered first: INT keeps only digits, so
                // "12a3" becomes "123" and "-5" becomes "5". DOUBLE also keeps punctuation, so
                // "1,5 kg" becomes "1,5".
                if (cd.PitAttributeType == solroFen_eAttributeType.INT || cd.PitAttributeType == solroFen_eAttributeType.DOUBLE)
                {
                    string val = sender.Value.ToString();
                    StringBuilder sb = new StringBuilder();
                    char[] chars = val.ToCharArray();

                    for (int i = 0; i < chars.Length; i++)
                    {
                        // bei ints kann nur gemnau eine Zahl im String sein.
                        if (cd.PitAttributeType == solroFen_eAttributeType.INT)
                        {
                            if (Char.IsNumber(chars[i]))
                            {
                                sb.Append(chars[i]);
                            }
                        }
                        else
                        // Bei Dezimalen kann ein Punkt vorhanden sein oder ein Komma, wird aber nur angenommen wenn noch keiner dawar.
                        if (Char.IsNumber(chars[i]) || Char.IsPunctuation(chars[i]))
                        {
                            sb.Append(chars[i]);
                        }
                    }
                    string result = sb.ToString();

                    if (!String.IsNullOrEmpty(result))
                    {
                        // wenn sich der Wert jetzt geaendert hat, muss der noch entsprechend eingesetzt werden.
                        if (result != sender.Value.ToString())
                        {
                            sender.Value = result;
                        }
                        else
                        if (cell.NotifySolroFenCore)
                        {
                            if (EvtDelegateGridDisplayItemValueChanged != null)
                            {
                                EvtDelegateGridDisplayItemValueChanged(sender, e);
                            }
                        }
                    }
                    else
                    {
                        // Input with nothing usable, such as "abc", is replaced by an empty
                        // string; the event fires on the follow-up pass, where the value is
                        // already empty.
                        if (sender.Value.ToString() != "")
                        {
                            sender.Value = result;
                        }
                        else
                        if (cell.NotifySolroFenCore)
                        {
                            if (EvtDelegateGridDisplayItemValueChanged != null)
                            {
                                EvtDelegateGridDisplayItemValueChanged(sender, e);
                            }
                        }
                    }
                }
                else
                {
                    if (cell.NotifySolroFenCore)
                    {
                        if (EvtDelegateGridDisplayItemValueChanged != null)
                        {
                            EvtDelegateGridDisplayItemValueChanged(sender, e);
                        }
                    }
                }
            }
            else
            {
                // A null value is forwarded without any filtering.
                if (cell.NotifySolroFenCore)
                {
                    if (EvtDelegateGridDisplayItemValueChanged != null)
                    {
                        EvtDelegateGridDisplayItemValueChanged(sender, e);
                    }
                }
            }        

        }        
    }

    /// <summary>
    /// Sucht nach Aenderungen und sendet diese dann weg.
    /// </summary>
    public class EventOverloadsComboboxCell : SourceGrid.Cells.Controllers.ControllerBase
    {
        public event DelegateGridDisplayItemValueChanged EvtDelegateGridDisplayItemValueChanged;

        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);
                       
           // Any value change is forwarded as is, provided the cell's NotifySolroFenCore flag is
           // set.
           if (((SolroFen_GridDisplayItem)sender.Cell).NotifySolroFenCore)
            {
                if (EvtDelegateGridDisplayItemValueChanged != null)
                {
                    EvtDelegateGridDisplayItemValueChanged(sender, e);
                }
            }
        }
    }

    /// <summary>
    /// Sucht nach Aenderungen und sendet diese dann weg. 
    /// </summary>
    public class EventOverloadsCheckboxCell : SourceGrid.Cells.Controllers.ControllerBase
    {
        public event DelegateGridDisplayItemValueChanged EvtDelegateGridDisplayItemValueChanged;

        public override void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnDoubleClick(sender, e);
            
            // sender.Value must be a bool here; a null or non-bool value makes this cast throw.
            if((bool)sender.Value==false)
            {
                sender.Value = true;
            }
            else
            {
                sender.Value = false;
            }

            
            if (((SolroFen_GridDisplayItem)sender.Cell).NotifySolroFenCore)
            {
                if (EvtDelegateGridDisplayItemValueChanged != null)
                {
                    EvtDelegateGridDisplayItemValueChanged(sender, e);
                }
            }         
        }       
    }

    public class EventOverloadsColapsedGroupCell : SourceGrid.Cells.Controllers.ControllerBase
    {
        public event DelegateUpdateGridNew EvtDelegateUpdateGrid;

        public override void OnClick(CellContext sender, EventArgs e)
        {
            base.OnDoubleClick(sender, e);
            if (sender.Cell == null)
                return;

            // Wenn eine der Aenderungen hier erst im naechsten Schritt durchgefuehrt werden, kann es dazu kommen, dass beim zweiten Doubleklick die Aenderung wieder rueckgaengig gemacht wird, da das Event bei nicht gewaltet wird. Daher gleich hier.
            SolroFen_GridDisplayGroupCellCollapsed gcc = (SolroFen_GridDisplayGroupCellCollapsed)sender.Cell;
            // Only the first cell of the row toggles the group; clicks on later cells of the same
            // row do nothing.
            if (gcc.GridCell.GridRow.CellList.IndexOf(gcc.GridCell) == 0)
            {
                gcc.GridCell.GridRow.RowGroup.Collapsed = !gcc.GridCell.GridRow.RowGroup.Collapsed;

                if (EvtDelegateUpdateGrid != null)
                {
                    EvtDelegateUpdateGrid();
                }
            }
        }
    }

    public class EventOverloadsReferenceCell : SourceGrid.Cells.Controllers.ControllerBase
    {
        public event DelegateReferenceCellClicked EvtOpenSelectDialog;

        public override void OnMouseUp(CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender.Cell.View.GetType() == typeof(ReferenceControlView))
            {
                RectangleF r = ((ReferenceControlView)sender.Cell.View).GetReferenceRect;

                // The bounds are exclusive, so clicks exactly on the button's edge are ignored.
                // Before the first draw the rectangle is empty and no click can match it.
                if (e.X > r.X && e.X < r.X + r.Width)
                {
                    if (e.Y > r.Y && e.Y < r.Y + r.Height)
                    {
                        if (EvtOpenSelectDialog != null)
                        {
                            EvtOpenSelectDialog(sender, e);
                        }
                    }
                }
            }
        }
    }

    public class EventOverloadsTimeScaleCell : SourceGrid.Cells.Controllers.ControllerBase
    {
        public event DelegateGridDisplayItemValueChanged EvtDelegateGridDisplayItemValueChanged;
        /// <summary>
        /// The menu holds one entry per AppointItemContextMenu item, plus a remove entry with ID -1
        /// when the column is writable and has items.
        /// </summary>
        private solroFen_ColumnDescription _columnDesc;
        private System.Windows.Forms.ContextMenu menu = new System.Windows.Forms.ContextMenu();
        /// <summary>
        /// The cell last pressed in OnMouseDown; menu clicks act on this cell.
        /// </summary>
        private SourceGrid.Cells.Cell _Cell;
        private bool _disabled;
        
        /// <summary>
        /// Copied from the column's Readonly flag. It allows changing or removing existing entries
        /// only: empty cells are not handled, and a left click adds nothing.
        /// </summary>
        private bool _ModifyOnly = false;

        /// <summary>
        /// True while Ctrl is held; it is cleared by any key release.
        /// </summary>
        bool _control;
        /// <summary>
        /// Set by a double click so that the next OnMouseDown is ignored once and then reset.
        /// </summary>
        bool _DoubleClicked;
 

        solroFen_GridHandler _Handler;

        public EventOverloadsTimeScaleCell(solroFen_ColumnDescription cd, bool disabled, solroFen_GridHandler handler)
        {
            _ModifyOnly = cd.Readonly;
            _columnDesc = cd;
            _disabled = disabled;
            _Handler = handler;
            // Without menu items the constructor stops early, but the column, disabled flag and
            // handler are already stored, so the other handlers still work.
            if (_columnDesc.AppointItemContextMenu == null)
            {
                //Keine items von PitPlannung uebergeben, daher wird auch kein Kontextmenu benoetigt.
                return;
            }

            for (int i = 0; i < _columnDesc.AppointItemContextMenu.Length; i++)
            {
                solroFen_MenuItem item = new solroFen_MenuItem(_columnDesc.AppointItemContextMenu[i].DisplayName);
                item.ID = _columnDesc.AppointItemContextMenu[i].ID;
                item.ItemClicked += new solroFen_MenuItem.ItemClickedHandler(m_ItemClicked);
                menu.MenuItems.Add(item);
            }
            if (!_ModifyOnly)
            {
                if (_columnDesc.AppointItemContextMenu.Length > 0)
                {
                    solroFen_MenuItem item = new solroFen_MenuItem(_Handler.GetLocale(solroFen_eLocaleIdent.contextMenuRemoveItem));
                    item.ID = -1;
                    item.ItemClicked += new solroFen_MenuItem.ItemClickedHandler(m_ItemClicked);
                    menu.MenuItems.Add(item);
                }
            }
        }

        private void m_ItemClicked(int id)
        {
            if (_disabled )
            {
                return;
            }            
            // For group calendar cells the chosen item's Item text goes into DisplayName. The loop
            // has no break, so the last item with a matching ID wins; with no match, such as ID
            // -1, the text stays empty.
            if ((_Cell.GetType() == typeof(SolroFen_GridDisplayGroupCalandarItemCell)))
            {
                SolroFen_GridDisplayGroupCalandarItemCell cell = (SolroFen_GridDisplayGroupCalandarItemCell)_Cell;               
                string dn = "";
                foreach (solroFen_AppointmentContextMenuItem menuItem in _columnDesc.AppointItemContextMenu)
                {
                    if (menuItem.ID == id)
                    {
                        dn = menuItem.Item;
                    }
                }
                // Unlike OnValueChanged, this lookup has no bounds check, so the column must map
                // into DateTimeList or the indexer throws.
                int index = cell.Column.Index - cell.GridCell.GridRow.RowGroup.Handler.GridDescription.ObjectColumnDescriptionList.Count;
                DateTime dt = cell.GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList[index];
                cell.GridCell.Value.DisplayName = dn;
                cell.GridCell.Value.Value = dt.ToString();
                cell.GridCell.Value.AppointmentDate = dt;
                if (cell.NotifySolroFenCore)
                {
                    if (EvtDelegateGridDisplayItemValueChanged != null)
                    {
                        // The event gets a new CellContext that holds only the cell, not a grid or
                        // a value.
                        CellContext c = new CellContext();
                        c.Cell = _Cell;
                        EvtDelegateGridDisplayItemValueChanged(c, new EventArgs());
                    }
                }

                return;
            }
            // ID -1 clears the cell with a blank item that has a null Item text and the column's
            // default background; it matches no menu entry, so the loop below adds nothing.
            if (id == -1)
            {
                solroFen_AppointmentContextMenuItem dmi = new solroFen_AppointmentContextMenuItem();
                dmi.ID = -1;
                dmi.BackColor = _columnDesc.DefaultDataItemView.BackColor;                
                ChangeValueAndCell(dmi);
            }
            foreach (solroFen_AppointmentContextMenuItem dmi in _columnDesc.AppointItemContextMenu)
            {
                if (dmi.ID == id)
                {
                    ChangeValueAndCell(dmi);
                }
            }            
        }

        private void ChangeValueAndCell(solroFen_AppointmentContextMenuItem dmi)
        {
            if (_disabled)
            {
                return;
            }
            // Only plain calendar cells (exact type) are recoloured; the overload view, when
            // present, takes precedence over the chosen item's colour and text.
            if ((_Cell.GetType() == typeof(SolroFen_GridDisplayCalandarItemCell)))
            {
                SolroFen_GridDisplayCalandarItemCell cell = (SolroFen_GridDisplayCalandarItemCell)_Cell;
                Cell v = (Cell)_Cell.View;

                if (cell.IsOverloadedView)
                {
                    v.BackColor = cell.OverloadView.BackColor;
                    _Cell.View = v;
                    _Cell.Value = cell.OverloadView.Value;
                }
                else
                {
                    v.BackColor = dmi.BackColor;
                    _Cell.View = v;
                    _Cell.Value = dmi.Item;  
                }
            }
        }

        public override void OnMouseDown(SourceGrid.CellContext sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_disabled)
            {
                return;
            }
            _Cell = (SourceGrid.Cells.Cell)sender.Cell;

            if (_ModifyOnly)
            {
                // In modify-only mode, a cell that is empty or only whitespace ignores every mouse
                // button, including the right-click menu.
                if (_Cell.Value == null || _Cell.Value.ToString().Trim() == "")
                    return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The menu opens at the mouse position relative to the grid control.
                menu.Show((System.Windows.Forms.Control)sender.Grid, new Point(e.X, e.Y));
                return;
            }
            if (_ModifyOnly)
                return;
            bool IsGroupCell = false;
            if (sender.Cell.GetType() == typeof(SolroFen_GridDisplayGroupCalandarItemCell))
            {
                SolroFen_GridDisplayGroupCalandarItemCell c = (SolroFen_GridDisplayGroupCalandarItemCell)_Cell;
                IsGroupCell = true;
            }

            


            // Group calendar cells stop here, so a left click never fills them with a default
            // item.
            if (_disabled | IsGroupCell)
                return;
            if (_DoubleClicked)
            {
                _DoubleClicked = false;
                return;
            }
            // A left click on an empty cell fills it with the first item marked IsDefault, or with
            // the first item if none is. With items [A, B(default)] the cell gets B.
            if ((String.IsNullOrEmpty((string)sender.Value))
                && (_columnDesc.AppointItemContextMenu != null)
                && (_columnDesc.AppointItemContextMenu.Length > 0))
            {
                foreach (solroFen_AppointmentContextMenuItem item in _columnDesc.AppointItemContextMenu)
                {
                    if (item.IsDefault)
                    {
                        ChangeValueAndCell(item);
                        return;
                    }
                }
                ChangeValueAndCell(_columnDesc.AppointItemContextMenu[0]);

            }
        }

        public override void OnClick(CellContext sender, EventArgs e)
        {
            if (_disabled)
            {
                return;
            }
        }

        public override void OnDoubleClick(SourceGrid.CellContext sender, EventArgs e)
        {
            if (_disabled)
            {
                return;
            }
                       
                // Without Ctrl, a double click on a plain calendar cell that is not yet stored in
                // the database clears it through the remove entry, and any other cell type leaves
                // the flag unset. With Ctrl held, only the flag is set.
                if (!_control)
                {
                    if (sender.Cell.GetType() == typeof(SolroFen_GridDisplayCalandarItemCell))
                    {
                        if (((SolroFen_GridDisplayCalandarItemCell)sender.Cell).GridCell.Value.IsInDB == false)
                        {
                            m_ItemClicked(-1);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                _DoubleClicked = true;
        }

        public override void OnKeyDown(SourceGrid.CellContext sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(sender, e);
            if (e.Control)
            {
                _control = true;
            }
        }

        public override void OnKeyUp(SourceGrid.CellContext sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(sender, e);
            // Releasing any key, not only Ctrl, clears the Ctrl state.
            _control = false;
        }

        public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);

            if (sender.Cell.GetType() != typeof(SolroFen_GridDisplayCalandarItemCell))
            {
                if ((sender.Cell.GetType() != typeof(SolroFen_GridDisplayGroupCalandarItemCell)))
                    return;
            }
            SolroFen_GridDisplayItem cell = ((SolroFen_GridDisplayItem)sender.Cell);

            // Same column-to-date mapping as in the group calendar cell's Init; an out-of-range
            // index keeps the default DateTime.
            int index = cell.Column.Index - cell.GridCell.GridRow.RowGroup.Handler.GridDescription.ObjectColumnDescriptionList.Count;
            DateTime dt = new DateTime();
            if (index >= 0 && index < cell.GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList.Count)
            {
                dt = cell.GridCell.GridRow.RowGroup.Handler.GridDescription.TimeScale.DateTimeList[index];
            }
            // The text shown becomes DisplayName, the date as a current-culture string becomes
            // Value, and the same date is stored in AppointmentDate.
            cell.GridCell.Value.DisplayName = sender.Value != null ? sender.Value.ToString() : "";
            cell.GridCell.Value.Value = dt.ToString();
            cell.GridCell.Value.AppointmentDate = dt;

            if (cell.NotifySolroFenCore)
            {
                if (EvtDelegateGridDisplayItemValueChanged != null)
                {
                    EvtDelegateGridDisplayItemValueChanged(sender, e);
                }
            }
        }
    }

    /// <summary>
    /// Ansicht zum aendern eines Referenzwertes
    /// </summary>
    public class ReferenceControlView : SourceGrid.Cells.Views.Cell
    {
        public RectangleF GetReferenceRect { get; set; }

        protected override void OnDrawContent(GraphicsCache graphics, System.Drawing.RectangleF area)
        {
            DrawRefControl(graphics, area);           
        }

        private void DrawRefControl(GraphicsCache graphics, System.Drawing.RectangleF area)
        {       
            //Draw the ComboBox have to do:
            //2 empty button + 1 button with ">"
            float partSize = 22;
            float border = 1.0f;

            Image refImage = Resources.reference;

            //RectangleF - (X from Upper | Y from Left | Length in X | Length in Y)
            //Identify the fake combobox to datadisplay to diplay the value

            RectangleF leftAreaSpaceButton = new RectangleF(
                                                            area.X,
                                                            area.Y,
                                                            area.Width - partSize,
                                                            area.Height);

            RectangleF rightAreaRefButton = new RectangleF(
                                                            area.X + area.Width - partSize + border,
                                                            area.Y + border,
                                                            partSize - 2 * border,
                                                            area.Height - 2 * border);

            int y = (int)(rightAreaRefButton.Y + (rightAreaRefButton.Height / 2) - (refImage.Height / 2));
            // The image is centred vertically and aligned to the right edge of the button.
            int x = (int)(rightAreaRefButton.X + (rightAreaRefButton.Width) - (refImage.Width));

            graphics.Graphics.DrawImageUnscaled(refImage, x, y);
            refImage.Dispose();
            graphics.Graphics.DrawLine(Pens.Gainsboro, new PointF(rightAreaRefButton.X, rightAreaRefButton.Y), new PointF(rightAreaRefButton.X, rightAreaRefButton.Y + rightAreaRefButton.Height));

            SizeF strSize = graphics.Graphics.MeasureString(ElementText.Value, ElementText.Font);
            SizeF trippleDotSize = graphics.Graphics.MeasureString("...", ElementText.Font);
            string drawText = ElementText.Value;
            // Too-long text is cut: characters are added while the prefix plus "..." stays
            // narrower than the text area, and then "..." is appended.
            if (strSize.Width > leftAreaSpaceButton.Width)
            {
                StringBuilder stringBuilder = new StringBuilder();
                foreach (char c in drawText)
                {
                    var plusDots = stringBuilder.ToString();
                    plusDots += "...";
                    if (graphics.Graphics.MeasureString(plusDots, ElementText.Font).Width >= leftAreaSpaceButton.Width) break;
                    stringBuilder.Append(c);
                }
                drawText = stringBuilder.ToString();
                drawText = drawText + "...";
            }
            float strX = 0f;
            float strY = 0f;
            // Vertical centring uses the height of the full, uncut text.
            float strHalfHeight = strSize.Height / 2;


            strX = area.X + 0.5f;
            strY = area.Y + (area.Height / 2) - strHalfHeight;

          

            using (SolidBrush textBrush = new SolidBrush(ElementText.ForeColor))
            {
                graphics.Graphics.DrawString(drawText, ElementText.Font, textBrush, strX, strY);
            }

            // Stored on every draw so that EventOverloadsReferenceCell can test mouse positions
            // against the latest button bounds.
            GetReferenceRect = rightAreaRefButton;
            
        }
    }

    public class CheckboxControlView : SourceGrid.Cells.Views.Cell
    {
        public RectangleF GetReferenceRect { get; set; }

        protected override void OnDrawContent(GraphicsCache graphics, System.Drawing.RectangleF area)
        {
            DrawCheckboxControl(graphics, area);
        }

        private void DrawCheckboxControl(GraphicsCache graphics, System.Drawing.RectangleF area)
        {       
            Image yes = Resources.Yes;
            Image no = Resources.No;
            
            // Both images are centred using the size of the yes image.
            int y = (int)(area.Y + (area.Height / 2) - (yes.Height / 2));
            int x = (int)(area.X + (area.Width / 2) - (yes.Width / 2));
            if (this.ElementText.Value == "False")
            {
                graphics.Graphics.DrawImageUnscaled(no, x, y);
            }
            else if (this.ElementText.Value == "True")
            {
                graphics.Graphics.DrawImageUnscaled(yes, x, y);
            }
        }
    }

    public class GroupHeaderControlView : SourceGrid.Cells.Views.Cell
    {
        public RectangleF GetReferenceRect { get; set; }


        protected override void OnDrawContent(GraphicsCache graphics, System.Drawing.RectangleF area)
        {

            DrawGroupheaderControl(graphics, area);
        }

        private void DrawGroupheaderControl(GraphicsCache graphics, System.Drawing.RectangleF area)
        {
            Image open = Resources.open;
            Image close = Resources.close;

            int y = (int)(area.Y + (area.Height / 2) - (open.Height / 2));
            int x = (int)(area.X + (area.Width / 2) - (open.Width / 2));
            // "False" (group expanded) shows the close image and "True" (collapsed) shows the open
            // image; any other text draws nothing.
            if (this.ElementText.Value == "False")
            {
                graphics.Graphics.DrawImageUnscaled(close, x, y);
            }
            else if (this.ElementText.Value == "True")
            {
                graphics.Graphics.DrawImageUnscaled(open, x, y);
            }
        }
    }   
}
