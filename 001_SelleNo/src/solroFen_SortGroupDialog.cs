/*
 * Lets the user pick sort or group columns from combo boxes filled from a grid description. The
 * constructor builds three column boxes with an order box each, SetAsGroupDialog hides all but the
 * first, and LoadDialog fills the lists and preselects the current choice. LoadDialog has to run
 * before OK is clicked, because the OK handler writes into the description that LoadDialog stores.
 * Box items and grid columns are related by a one-place shift kept in _ColumnIndexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelleNo
{
    /// <summary>
    /// Chooses the columns the rows are sorted by (up to three, each ascending or descending) or, set
    /// as group dialog, the one column they are grouped by. OK writes the choice into the grid
    /// description's SortColumns or GroupColumns and raises EvtOK; Cancel changes nothing.
    /// </summary>
    public class solroFen_SortGroupDialog : Form
    {
        public Label label1;
        public event DelegateDialogOK EvtOK;

        private readonly bool _IsSort;
        private solroFen_GridDescription _Description;
        private readonly List<ComboBox> _ColumnBoxes = new List<ComboBox>();
        private readonly List<ComboBox> _OrderBoxes = new List<ComboBox>();
        /// <summary>
        /// Maps a column box item to its grid column: item 0 is the blank entry, and item k stands
        /// for _ColumnIndexes[k - 1].
        /// </summary>
        private readonly List<int> _ColumnIndexes = new List<int>();
        private Button bttnOK;
        private Button bttnCancel;

        public solroFen_SortGroupDialog(bool isSort, solroFen_GridHandler handler)
        {
            _IsSort = isSort;

            label1 = new Label() { Location = new Point(12, 12), Size = new Size(330, 20) };
            Controls.Add(label1);
            for (int level = 0; level < 3; level++)
            {
                // The level rows sit 30 pixels apart, at y = 40, 70 and 100, which leaves room for
                // the buttons at 135.
                ComboBox column = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 40 + level * 30), Size = new Size(200, 21) };
                ComboBox order = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(222, 40 + level * 30), Size = new Size(120, 21) };
                order.Items.AddRange(new object[] { "aufsteigend", "absteigend" });
                order.SelectedIndex = 0;
                _ColumnBoxes.Add(column);
                _OrderBoxes.Add(order);
                Controls.Add(column);
                Controls.Add(order);
            }
            bttnOK = new Button() { Text = "OK", Location = new Point(186, 135), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            bttnCancel = new Button() { Text = "Abbrechen", Location = new Point(267, 135), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            bttnOK.Click += bttnOK_Click;
            Controls.Add(bttnOK);
            Controls.Add(bttnCancel);
            AcceptButton = bttnOK;
            CancelButton = bttnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(354, 170);
        }

        /// <summary>Only one level: the rows are grouped by a single column.</summary>
        public void SetAsGroupDialog()
        {
            for (int level = 1; level < _ColumnBoxes.Count; level++)
            {
                _ColumnBoxes[level].Visible = false;
                _OrderBoxes[level].Visible = false;
            }
        }

        /// <summary>
        /// Offers the object columns (not the row number column) and shows the given items, or with
        /// null the description's current sort or group columns.
        /// </summary>
        public void LoadDialog(solroFen_GridDescription description, SortGroupItem[] items)
        {
            _Description = description;
            _ColumnIndexes.Clear();
            foreach (ComboBox box in _ColumnBoxes)
            {
                box.Items.Clear();
                box.Items.Add("");
            }
            // Starts at 1 so that the row number column at position 0 is never offered. With
            // columns 0 to 3, the boxes list blank, 1, 2 and 3, and _ColumnIndexes holds 1, 2 and
            // 3.
            for (int col = 1; col < description.ObjectColumnDescriptionList.Count; col++)
            {
                _ColumnIndexes.Add(col);
                foreach (ComboBox box in _ColumnBoxes)
                    box.Items.Add(description.ObjectColumnDescriptionList[col].DisplayName);
            }

            // Falls back from the given items to the description's current sort or group columns,
            // and then to an empty array, so the loop below never sees null.
            SortGroupItem[] current = items ?? (_IsSort ? description.SortColumns : description.GroupColumns) ?? new SortGroupItem[0];
            for (int level = 0; level < _ColumnBoxes.Count; level++)
            {
                // ItemID must hold a column index as decimal text. A column that is not offered
                // gives -1, and pos + 1 then selects the blank entry; levels beyond the stored
                // items stay blank as well.
                int pos = level < current.Length ? _ColumnIndexes.IndexOf(Convert.ToInt32(current[level].ItemID)) : -1;
                _ColumnBoxes[level].SelectedIndex = pos + 1;
                // The order box shows descending (index 1) only for a found column stored with
                // SortAsk false; every other case resets it to ascending.
                _OrderBoxes[level].SelectedIndex = pos >= 0 && !current[level].SortAsk ? 1 : 0;
            }
        }

        private void bttnOK_Click(object sender, EventArgs e)
        {
            List<SortGroupItem> chosen = new List<SortGroupItem>();
            for (int level = 0; level < _ColumnBoxes.Count; level++)
            {
                // Hidden levels are skipped, so a group dialog stores at most one column, and a
                // blank level does not end the scan. For example, with level 0 blank and level 1
                // on column 2 descending, the result is one item with ItemID 2 and SortAsk false.
                if (_ColumnBoxes[level].Visible && _ColumnBoxes[level].SelectedIndex > 0)
                {
                    string id = _ColumnIndexes[_ColumnBoxes[level].SelectedIndex - 1].ToString();
                    // A column chosen on two levels is kept once, at the first level that named
                    // it.
                    if (!chosen.Exists(item => item.ItemID == id))
                        chosen.Add(new SortGroupItem() { ItemID = id, SortAsk = _OrderBoxes[level].SelectedIndex == 0 });
                }
            }
            if (_IsSort)
                _Description.SortColumns = chosen.ToArray();
            else
                _Description.GroupColumns = chosen.ToArray();
            // The form closes before EvtOK is raised, so its handlers run with the description
            // already holding the new columns.
            Close();
            if (EvtOK != null)
                EvtOK();
        }
    }
}
