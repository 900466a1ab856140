/*
 * A side panel that lets the user browse merge blocks and merge fields in two tree views on
 * separate tabs, search them by name prefix and open a field's properties dialog. Search takes the
 * text box contents, ignores the placeholder, and dispatches on the selected tab to SearchBlock or
 * SearchField. Each of those keeps its own enumerator over FindMatches, so repeated searches step
 * through successive matches until the key-up handler discards both enumerators. The Load handler
 * captures the placeholder text and colour that the search box's Enter and Leave handlers swap in
 * and out. ShowFieldProperties renames the tree node and raises FieldChanged once a dialog is
 * confirmed.
 */
using System;
using System.Windows.Forms;
using TXTextControl;
using TXTextControl.DocumentServer.Fields;
using System.Collections.Generic;
using TXTextControl.DocumentServer;
using System.Drawing;

namespace TXManaged
{
    public partial class FieldNavigator : UserControl
    {
        /// <summary>
        /// Stays empty until FieldNavigator_Load copies the designer text into it; search text
        /// equal to it, ignoring case, counts as no query.
        /// </summary>
        private string _strPlaceholder = "";
        private TextControl _textControl;
        private Color _plcHldColor;
        private Form _mainForm;
        private ContextMenu _contextMenu;
        /// <summary>
        /// Current position in the block match sequence; null means the next search starts again
        /// from the first match.
        /// </summary>
        private IEnumerator<TreeNode> _currentMatchingBlock;
        private IEnumerator<TreeNode> _currentMatchingField;

        public delegate void CloseClickedHandler(object sender, EventArgs e);
        public delegate void FieldChangedHandler(object sender, FieldChangedEventArgs e);
        
        /// <summary>
        /// _mainForm becomes the owner of field dialogs, and one context menu instance is shared by
        /// both trees.
        /// </summary>
        public FieldNavigator(TextControl textControl, Form mainForm)
        {
            InitializeComponent();

            _textControl = textControl;
            _mainForm = mainForm;

            InitContextMenu();

            _treeViewBlocks.ContextMenu = _contextMenu;
            _treeViewFields.ContextMenu = _contextMenu;
        }

        /// <summary>
        /// The Properties item acts on whichever tab is selected, not on the tree the menu was
        /// opened from.
        /// </summary>
        private void InitContextMenu()
        {
            var menuItems = new MenuItem[] { new MenuItem("Properties…", new EventHandler(PropertiesMenuItem_Click)),
                                             new MenuItem("Remove", new EventHandler(RemoveMenuItem_Click)) };

            _contextMenu = new ContextMenu(menuItems);
        }

        public event FieldChangedHandler FieldChanged;

        /// <summary>
        /// Raised only when a handler is subscribed, with this control as sender.
        /// </summary>
        protected virtual void OnFieldChanged(FieldChangedEventArgs e)
        {
            if (FieldChanged != null)
                FieldChanged(this, e);
        }

        private void ShowSelectedItemProperties()
        {
            switch (_tabControl.SelectedIndex)
            {
                case 0:
                    TreeNode selectedNode = _treeViewBlocks.SelectedNode;
                                        
                    break;
                case 1:
                    selectedNode = _treeViewFields.SelectedNode;
                    
                    break;
            }
        }

        /// <summary>
        /// Opens the field's own dialog owned by the main form; only an Ok result relabels the node
        /// with the field's current name and raises FieldChanged, so a cancelled dialog changes
        /// nothing.
        /// </summary>
        private void ShowFieldProperties(TreeNode node, MergeField field)
        {
            var result = field.ShowDialog(_mainForm);
            
            if (result == TXTextControl.DocumentServer.Fields.DialogResult.Ok)
            {
                node.Text = field.Name;
                
                OnFieldChanged(new FieldChangedEventArgs(field));
            }
        }

        /// <summary>
        /// Clicking the search icon while the placeholder is still shown therefore searches
        /// nothing.
        /// </summary>
        private void Search()
        {
            string strSearch = _txtSearch.Text;

            if (strSearch.ToLower() != _strPlaceholder.ToLower())
                Search(strSearch);
        }

        /// <summary>
        /// Tab index 0 searches blocks and 1 searches fields; empty text or any other index does
        /// nothing.
        /// </summary>
        private void Search(string text)
        {
            if (String.IsNullOrEmpty(text))
                return;
            
            switch (_tabControl.SelectedIndex)
            {
                case 0:
                    SearchBlock(text);
                    
                    break;
                case 1:
                    SearchField(text);
                    
                    break;
            }
        }

        /// <summary>
        /// With matches A and B, the first call selects A, the second B, and on the third MoveNext
        /// fails, so a fresh enumerator is built and A is selected again.
        /// </summary>
        private void SearchField(string text)
        {
            if (_currentMatchingField == null || !_currentMatchingField.MoveNext())
            {
                try
                {
                    var result = FindMatches(text, _treeViewFields.Nodes);
                    _currentMatchingField = result.GetEnumerator();
                  
                    // On a fresh enumerator with no matches Current stays null, which the null
                    // check below turns into a silent return.
                    _currentMatchingField.MoveNext();
                }
                catch
                {
                    // An exception thrown while building or advancing the new enumerator ends this
                    // search without changing the selection.
                    return;
                }
            }

            var node = _currentMatchingField.Current;

            if (node == null)
                return;

            // Expands the matched node's own children when the match is nested under another node.
            if (node.Parent != null)
                node.Expand();

            _treeViewFields.SelectedNode = node;
        }

        /// <summary>
        /// Same stepping logic as SearchField, applied to the blocks tree with its own enumerator.
        /// </summary>
        private void SearchBlock(string text)
        {
            if (_currentMatchingBlock == null || !_currentMatchingBlock.MoveNext())
            {
                try
                {
                    var result = FindMatches(text, _treeViewBlocks.Nodes);
                    _currentMatchingBlock = result.GetEnumerator();
                    
                    _currentMatchingBlock.MoveNext();
                }
                catch
                {
                    return;
                }
            }

            var node = _currentMatchingBlock.Current;

            if (node == null)
                return;

            if (node.Parent != null)
                node.Expand();

            _treeViewBlocks.SelectedNode = node;
        }

        /// <summary>
        /// Depth-first pre-order, testing each node before its children with a case-insensitive
        /// prefix match; on the designer tree "sa" yields Sales_SalesOrderHeader then
        /// Sales_SalesOrderDetails, and "na" yields the nested name node. Results are produced
        /// lazily as the caller advances.
        /// </summary>
        IEnumerable<TreeNode> FindMatches(string text, System.Collections.IEnumerable nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text.StartsWith(text, StringComparison.OrdinalIgnoreCase))
                    yield return node;

                foreach (TreeNode result in FindMatches(text, node.Nodes))
                    yield return result;
            }
        }
             
        #region Event Handlers
              
        void RemoveMenuItem_Click(object sender, EventArgs e)
        {
            btnRemove_Click(null, null);
        }

        void PropertiesMenuItem_Click(object sender, EventArgs e)
        {
            ShowSelectedItemProperties();
        }

        private void FieldNavigator_Load(object sender, EventArgs e)
        {
            _strPlaceholder = _txtSearch.Text;
            _plcHldColor = _txtSearch.ForeColor;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Search Textbox Event Handlers

        /// <summary>
        /// Only clears text that equals the placeholder, so a query typed earlier survives
        /// refocusing.
        /// </summary>
        private void txtSearch_Enter(object sender, EventArgs e)
        {
            if (_txtSearch.Text.ToLower() == _strPlaceholder.ToLower())
            {
                _txtSearch.Text = "";
                _txtSearch.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Whitespace-only text restores the placeholder and its grey colour captured at load.
        /// </summary>
        private void txtSearch_Leave(object sender, EventArgs e)
        {
            if (_txtSearch.Text.Trim() == "")
            {
                _txtSearch.ForeColor = _plcHldColor;
                _txtSearch.Text = _strPlaceholder;
            }
        }

        #endregion

        private void pictBoxBtn_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pictbox = sender as PictureBox;

            if (pictbox == null)
                return;

            // Hover highlight shared by the search and close picture boxes; other senders are
            // ignored.
            pictbox.BackColor = Color.FromArgb(255, 220, 231, 245);
        }

        private void pictBoxBtn_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictbox = sender as PictureBox;

            if (pictbox == null)
                return;

            pictbox.BackColor = Color.Transparent;
        }

        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows a hand cursor only over a node's label, elsewhere the default cursor.
            TreeViewHitTestLocations location = (sender as TreeView).HitTest(e.X, e.Y).Location;

            if (location == TreeViewHitTestLocations.Label)
                Cursor = Cursors.Hand;
            else
                Cursor = Cursors.Default;
        }

        private void TreeView_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void pictBoxClose_Click(object sender, EventArgs e)
        {
            
        }
                
        private void btnRemove_Click(object sender, EventArgs e)
        {
           
        }

        private void btnProps_Click(object sender, EventArgs e)
        {
            ShowSelectedItemProperties();
        }

        #region TreeView Event Handlers

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs clears the selection in both trees and disables both buttons until a
            // new choice is made.
            _treeViewFields.SelectedNode = _treeViewBlocks.SelectedNode = null;
            _btnProps.Enabled = _btnRemove.Enabled = false;
        }
        
        private void TreeView_KeyDown(object sender, KeyEventArgs e)
        {
            TreeView treeView = sender as TreeView;
            TreeNode selectedNode = treeView.SelectedNode;

           
        }

        private void treeViewBlocks_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
           
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            
        }

        #endregion

        #region Search Event Handlers

        private void pictBoxSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Return runs or advances the search; releasing any other key, even an arrow, drops both
        /// enumerators so the next Return restarts from the first match of the current text.
        /// </summary>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            if(keyCode == Keys.Return)
            {
                Search();
                
                return;
            }

            _currentMatchingBlock = _currentMatchingField = null;
        }

        #endregion

        #endregion
    }

    #region CustomEventArgs

    /// <summary>
    /// Carries the merge field whose dialog was confirmed; the private setter fixes it at
    /// construction.
    /// </summary>
    public class FieldChangedEventArgs : EventArgs
    {
        public MergeField Field
        {
            get;
            private set;
        }

        public FieldChangedEventArgs(MergeField field)
        {
            Field = field;
        }
    }

    #endregion
}
