/*
 * Builds a drop-down picker, hosted by a Windows Forms editor service, that shows the entities
 * derived from a complex attribute's entity and their attributes as a tree, and lets the user
 * choose an attribute path. The constructor builds the child controls and calls TreeViewInit,
 * which adds one top-level node per derived entity. AddItems then adds the attribute nodes: it
 * expands reference attributes along the path of the current descriptor, and gives other
 * references a placeholder child that OnTreeView_AfterExpand fills when the node is opened. Node
 * names hold dot-separated attribute paths, which the handlers pass to GetComplexAttributeDesc.
 * Selecting a node only moves _tempDesc; a double-click copies it to _selectedDesc, which
 * SelectedComplexAttribute returns, and closes the drop-down. The sort combo box sets _sortBy and
 * rebuilds the whole tree, which also changes how nodes are labelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using SolroFen.Model;
using SolroFen.Designer.Controls.Properties;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Model.Descriptor;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// TreeView to display all entities and attributes of a complex attribute in a structured way
    /// </summary>
    internal class ComplexAttributeTreeView : System.Windows.Forms.Control
    {
        #region Fields of ComplexAttributeTreeView

        private SplitContainer _splitContainer;
        /// <summary>
        /// Its items are added in the same order as the SortBy values, and
        /// sortingComboBox_SelectedIndexChanged relies on that when it casts the selected index.
        /// </summary>
        private ComboBox _sortingComboBox;

        private TreeView _treeView;
        /// <summary>
        /// Images are added in InitializeComponent in a fixed order, and SetIcon and
        /// AddDeliveredItems refer to them by index, so that order must not change.
        /// </summary>
        private ImageList _imageList;
       
        /// <summary>
        /// Starts at PrintName (0), which matches the combo box item selected in
        /// InitializeComponent; AddItems reads it for sorting and GetDisplayName reads it for
        /// labels.
        /// </summary>
        private SortBy _sortBy;

        /// <summary>
        /// complex attribute of initial call, storage for Property Grid
        /// </summary>
        private IComplexAttributeDescriptor _selectedDesc;

        /// <summary>
        /// complex attribute of temporary selected node
        /// </summary>
        private IComplexAttributeDescriptor _tempDesc;

        /// <summary>
        /// selects a value
        /// </summary>
        private IWindowsFormsEditorService _winFormsEditorService;

        #endregion

        #region Ctor & functionality

        public ComplexAttributeTreeView(IComplexAttributeDescriptor attDesc, IWindowsFormsEditorService winFormsEditorService)
        {
            _winFormsEditorService = winFormsEditorService;
            
            // Both start at the passed descriptor, so SelectedComplexAttribute returns it
            // unchanged if the drop-down closes without a double-click.
            _tempDesc = _selectedDesc = attDesc;
            InitializeComponent();
            // Handlers are attached only after InitializeComponent has created _treeView and
            // before TreeViewInit fills it.
            _treeView.AfterSelect += new TreeViewEventHandler(OnTreeView_AfterSelect);
            _treeView.DoubleClick += new EventHandler(OnTreeView_DoubleClick);
            _treeView.MouseEnter += new EventHandler(OnTreeView_MouseEnter);
            _treeView.AfterExpand += new TreeViewEventHandler(OnTreeView_AfterExpand);
            TreeViewInit();
        }

        #endregion

        #region Event handlers of TreeView Items

        /// <summary>
        /// Value is selected by Doubleclick
        /// </summary>
        void OnTreeView_DoubleClick(object sender, EventArgs e)
        {
            // Level 0 nodes are the derived entities, not attributes, and an attribute whose
            // selected descriptor has the type "eEntity" is not accepted as a value either.
            if (_treeView.SelectedNode != null && (_tempDesc as ComplexAttributeDescriptor).SelAttributeDesc.Type != "eEntity" && _treeView.SelectedNode.Level != 0)
            {
                // Commits the descriptor chosen by the latest AfterSelect, so
                // SelectedComplexAttribute returns it after the drop-down closes.
                _selectedDesc = _tempDesc;
                _winFormsEditorService.CloseDropDown();
            }
        }

        /// <summary>
        /// Handle expanded nodes - load all of its attributes
        /// </summary>
        void OnTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Only nodes still holding the placeholder child from AddItems are filled, so
            // expanding a node a second time adds nothing; GetDisplayName never yields the text
            // "temp", so a real attribute node is not mistaken for the placeholder.
            if (e.Node.FirstNode.Text == "temp")
            {
                e.Node.FirstNode.Remove();
                // e.Node.Name is the full dot-separated path of the reference attribute, such as
                // "Customer.Address"; its foreign entity supplies the child attributes, and
                // AddItems prefixes their names with that path.
                ComplexAttributeDescriptor compAttDesc = (ComplexAttributeDescriptor)_tempDesc.EntityDesc.GetComplexAttributeDesc(e.Node.Name);
                AddItems(compAttDesc.SelAttributeDesc.ForeignEntityDesc, e.Node);
            }
        }

        /// <summary>
        /// cursor mouse enter, set focus to control
        /// </summary>
        void OnTreeView_MouseEnter(object sender, EventArgs e)
        {
            // Gives the tree keyboard focus as soon as the pointer enters it, without a click.
            _treeView.Focus();
        }

        /// <summary>
        /// Treeview item selection changed - sets current complex attribute member
        /// </summary>
        void OnTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Top-level entity nodes have an empty Name and no descriptor of their own, so
            // selecting one leaves _tempDesc as it was.
            if (e.Node.Level != 0)
            {
                // Looks up the attribute by the node's full path, such as "Customer.Address.City",
                // through the entity of the current temporary descriptor; the result replaces
                // _tempDesc and is what a later double-click commits.
                _tempDesc = _tempDesc.EntityDesc.GetComplexAttributeDesc(e.Node.Name);
            }
        }
        #endregion

        /// <summary>
        /// create current structure list
        /// </summary>
        private void TreeViewInit()
        {
            // BeginUpdate and EndUpdate suppress repainting while every node, including the
            // selected one, is removed and the tree is built again.
            _treeView.BeginUpdate();
            _treeView.PathSeparator = ".";
            _treeView.Nodes.Clear();

            // Starts from the entity of the current descriptor; its derived entities become the
            // top-level nodes.
            AddDeliveredItems(_tempDesc.EntityDesc, null);
            _treeView.EndUpdate();
        }

        /// <summary>
        /// add items to Treeview
        /// </summary>
        private void AddDeliveredItems(IEntityDescriptor baseEntity, TreeNode rootNode)
        {
            // Each derived entity gets a node with the class image (index 1) whose Name stays
            // empty, so AddItems gives its attributes names without a prefix.
            foreach (IEntityDescriptor ed in baseEntity.DerivedEntityDescriptors)
            {
                TreeNode node = null;

                // Without a parent node the entity goes into the tree's root collection; otherwise
                // it becomes a child of rootNode, and both branches build the node the same way.
                if (rootNode == null)
                {
                    node = _treeView.Nodes.Add(ed.Name);
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                    AddItems(ed, node);
                }
                else
                {
                    node = rootNode.Nodes.Add(ed.Name);
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                    AddItems(ed, node);
                }
            }
        }

        /// <summary>
        /// add items, delivered via the current selected (or with IEntityDesctiptor and rootNode delivered) entity: this rootNode will be filled 
        /// with the subnodes, the current IEntityDescriptor delivers
        /// </summary>
        /// <param name="baseEntity">Basic entity to start the building with</param>
        /// <param name="rootNode">Root node, which will be filled with the elements, delivered via the baseEntity</param>
        private void AddItems(IEntityDescriptor baseEntity, TreeNode rootNode)
        {
            //current selected attribute name
            string name;
            // Once the tree has a selected node, name is taken from rootNode.Name instead of from
            // the path in _tempDesc.
            if (_treeView.SelectedNode != null)
            {
                name = rootNode.Name;
            }
            else
            {
                // The temp descriptor will begin with an empty String
                // Remove the string, and the point
                // Split the rest by the following point, and take the first
                // value
                name = _tempDesc.Name;
                // Reduces _tempDesc.Name to the segment directly under rootNode. Example:
                // "Customer.Address.City" under rootNode.Name "Customer" loses 9 characters,
                // giving "Address.City", and then keeps "Address"; under a top-level node, whose
                // Name is empty, it keeps "Customer".
                if (name != rootNode.Name)
                {
                    if (rootNode.Name != string.Empty)
                    {
                        name = name.Remove(0, rootNode.Name.Length + 1);
                    }
                    // The check is > 0, so a name without a dot, or one starting with a dot, is
                    // kept whole.
                    if (name.IndexOf('.') > 0)
                    {
                        name = name.Substring(0, name.IndexOf('.'));
                    }
                }
            }

            // retrieve the attributes of the current entity descriptor (via the selected node)
            List<IAttributeDescriptor> list = baseEntity.AttributeDescriptors;

            // List<T>.Sort reorders the list returned by AttributeDescriptors in place; a _sortBy
            // matching no case leaves the list in the order it was returned.
            switch (_sortBy)
            {
                case SortBy.PrintName:
                    list.Sort(SortAttdescByPrintName);
                    break;
                case SortBy.SystemName:
                    list.Sort(SortAttdescBySysName);
                    break;
                case SortBy.Type:
                    list.Sort(SortAttdescByType);
                    break;
            }


            TreeNode node;
            string prefix = string.Empty;
            if (rootNode.Name != string.Empty) // root "" never is with a preceding point
            {
                prefix = rootNode.Name + ".";
            }

            //load the attributes to the rootnode
            foreach (AttributeDescriptor attDesc in list)
            {
                // Node names are full dot paths such as "Customer.Address", and the event handlers
                // pass them to GetComplexAttributeDesc.
                string fullName = prefix + attDesc.Name;
                // Deleted attributes get no node.
                if (!attDesc.IsDeleted)
                {
                    //current selected attribute name reachend. Add sub node
                    if (attDesc.SemanticProp == AttributeDescriptor.Semantic.Reference)
                    {
                        // The reference on the path to _tempDesc is loaded at once by recursing
                        // into its foreign entity, so the current choice can be shown and selected
                        // when the tree is built.
                        if (attDesc.Name == name)
                        {
                            node = rootNode.Nodes.Add(fullName, GetDisplayName(attDesc));
                            SetIcon(node, attDesc);
                            // Selecting the node whose path equals _tempDesc.Name restores the
                            // current choice in the rebuilt tree.
                            if (_tempDesc.Name == fullName)
                            {
                                _treeView.SelectedNode = node;
                            }
                            AddItems(attDesc.ForeignEntityDesc, node);
                        }
                        else
                        {
                            // Other references are not loaded now; they get a child with the text
                            // "temp" so the tree shows an expand button, and
                            // OnTreeView_AfterExpand replaces that child with the real attributes.
                            node = rootNode.Nodes.Add(fullName, GetDisplayName(attDesc));
                            SetIcon(node, attDesc);
                            if (_tempDesc.Name == fullName)
                            {
                                _treeView.SelectedNode = node;
                            }
                            // placeholder, replaced by the attributes when the node is expanded
                            node.Nodes.Add(fullName, "temp");
                        }
                    }
                    else
                    {
                        // Non-reference attributes are leaves.
                        node = rootNode.Nodes.Add(fullName, GetDisplayName(attDesc));
                        SetIcon(node, attDesc);
                        if (_tempDesc.Name == fullName)
                        {
                            _treeView.SelectedNode = node;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a proper display name from an attribute descriptor
        /// </summary>
        /// <param name="iAttributeDescriptor">The attribute descriptor to get the name from</param>
        /// <returns>String with a proper name for the TreeNode</returns>
        private string GetDisplayName(IAttributeDescriptor iAttributeDescriptor)
        {
            // "none" is returned only when _sortBy matches no case.
            string displayName = "none";

            switch (_sortBy)
            {
                // The label puts the sort key first. Example: PrintName "Street" with Name
                // "street_1" gives "Street (street_1)" here and "street_1 (Street)" under
                // SystemName.
                case SortBy.PrintName:
                    //print name first, then sys name
                    displayName = iAttributeDescriptor.PrintName + " (" + iAttributeDescriptor.Name + ")";
                    break;
                case SortBy.SystemName:
                    //sys name first, then print name
                    displayName = iAttributeDescriptor.Name + " (" + iAttributeDescriptor.PrintName + ")";
                    break;
                case SortBy.Type:
                    displayName = iAttributeDescriptor.Type + " (" + iAttributeDescriptor.PrintName + ")";
                    break;
            }

            return displayName;
        }

        /// <summary>
        /// Sets the icon dependend on the AttributeDesciptor Type()n
        /// </summary>
        /// <param name="node">The node, to set the icon for</param>
        /// <param name="iAttributeDescriptor">The IAttributeDescriptor to read the type from</param>
        private void SetIcon(TreeNode node, IAttributeDescriptor iAttributeDescriptor)
        {
            //may the attribute descriptor is one of this type ;)
            AttributeDescriptor attDesc = iAttributeDescriptor as AttributeDescriptor;
            // Descriptors of other types keep the node's default image index.
            if (attDesc != null)
            {
                // Indices follow the image order in InitializeComponent: 0 string, 1 class, 2
                // number, 3 float, 4 folder, 5 list. Date shares the number image, and every other
                // semantic falls back to 0.
                switch (attDesc.SemanticProp)
                {
                    case AttributeDescriptor.Semantic.Class:
                        node.ImageIndex = 1;
                        node.SelectedImageIndex = 1;
                        break;
                    case AttributeDescriptor.Semantic.NumberCount:
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 2;
                        break;
                    case AttributeDescriptor.Semantic.Float:
                        node.ImageIndex = 3;
                        node.SelectedImageIndex = 3;
                        break;
                    case AttributeDescriptor.Semantic.Reference:
                        node.ImageIndex = 4;
                        node.SelectedImageIndex = 4;
                        break;
                    case AttributeDescriptor.Semantic.ReferenceList:
                        node.ImageIndex = 5;
                        node.SelectedImageIndex = 5;
                        break;
                    case AttributeDescriptor.Semantic.Date:
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 2;
                        break;
                    default:
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// new sorting order delivered
        /// </summary>
        private void sortingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index maps directly onto SortBy because the items were added in enum order; an
            // index of -1 keeps the current _sortBy.
            switch((sender as ComboBox).SelectedIndex)
            {
                case (int)SortBy.PrintName:
                    _sortBy = SortBy.PrintName;
                    break;
                case (int)SortBy.SystemName:
                    _sortBy = SortBy.SystemName;
                    break;
                case (int)SortBy.Type:
                    _sortBy = SortBy.Type;
                    break;
            }

            // The whole tree is rebuilt because both the order and the labels of the nodes depend
            // on _sortBy; _tempDesc keeps the last selection across the rebuild.
            TreeViewInit();
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The image list is not in Controls, so it is disposed here, while the child controls
            // are disposed through base.Dispose.
            if (disposing && _imageList != null)
            {
                _imageList.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._treeView = new System.Windows.Forms.TreeView();
            this._sortingComboBox = new System.Windows.Forms.ComboBox();
            this._imageList = new System.Windows.Forms.ImageList();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._splitContainer.IsSplitterFixed = true;
            this._splitContainer.Location = new System.Drawing.Point(0, 0);
            this._splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this._splitContainer.Name = "_SplitContainer";
            this._splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this._treeView);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this._splitContainer.Panel2.Controls.Add(this._sortingComboBox);
            this._splitContainer.Size = new System.Drawing.Size(240, 259);
            this._splitContainer.SplitterDistance = 230;
            this._splitContainer.TabIndex = 0;
            // 
            // _treeView
            // 
            this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeView.Location = new System.Drawing.Point(0, 0);
            this._treeView.Name = "_TreeView";
            this._treeView.Size = new System.Drawing.Size(240, 230);
            this._treeView.TabIndex = 0;
            // 
            // _sortingComboBox
            // 
            this._sortingComboBox.Items.AddRange(new object[] {//display name
                Locale.GetTranslation(Resources.CompAttributeTreeViewSortComboDisplayName),//system name
                Locale.GetTranslation(Resources.CompAttributeTreeViewSortComboSysName),//typ
                Locale.GetTranslation(Resources.CompAttributeTreeViewSortComboType)});
            this._sortingComboBox.SelectedItem = Locale.GetTranslation(Resources.CompAttributeTreeViewSortComboDisplayName);
            this._sortingComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sortingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._sortingComboBox.FormattingEnabled = true;
            this._sortingComboBox.Location = new System.Drawing.Point(0, 0);
            this._sortingComboBox.Margin = new System.Windows.Forms.Padding(0);
            this._sortingComboBox.Name = "_SortingComboBox";
            this._sortingComboBox.Size = new System.Drawing.Size(240, 21);
            this._sortingComboBox.TabIndex = 0;
            this._sortingComboBox.SelectedIndexChanged += new System.EventHandler(this.sortingComboBox_SelectedIndexChanged);
            // 
            // ComplexAttributeTreeView
            // 
            this.Controls.Add(this._splitContainer);
            this.Name = "ComplexAttributeTreeView";
            this.Size = new System.Drawing.Size(240, 259);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

            // ImageList
            //
            _imageList.TransparentColor = System.Drawing.Color.Teal;
            _imageList.Images.Add(new Bitmap(Resources.TreeviewString));
            _imageList.Images.Add(new Bitmap(Resources.TreeviewClass));
            _imageList.Images.Add(new Bitmap(Resources.TreeviewNumber));
            _imageList.Images.Add(new Bitmap(Resources.TreeviewFloat));
            _imageList.Images.Add(new Bitmap(Resources.TreeviewFolder));
            _imageList.Images.Add(new Bitmap(Resources.TreeviewList));
            _imageList.Images.Add(new Bitmap(Resources.TreeviewSheet));
            _imageList.Images.Add(new Bitmap(Resources.TreeviewAttribute));
            _treeView.ImageList = _imageList;
        }
        #endregion

        #region TreeViewNodeSorter
        /// <summary>
        /// Attributes with an empty print name sort after all others, and two empty ones compare
        /// equal; the other names are compared with String.CompareTo, which is culture-sensitive.
        /// Example: "" against "Name" returns 1, placing the empty one last.
        /// </summary>
        private int SortAttdescByPrintName(IAttributeDescriptor x, IAttributeDescriptor y)
        {
            if (x.PrintName == string.Empty)
            {
                if (y.PrintName == string.Empty)
                    return (0);
                else
                    return (1);
            }
            if (y.PrintName == string.Empty)
            {
                return -1;
            }
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
                else
                {
                    int retval = x.PrintName.CompareTo(y.PrintName);

                    return retval;
                }
            }
        }

        /// <summary>
        /// Gives the same ordering as SortAttdescByPrintName, applied to the system name: empty
        /// names go last, and the rest are ordered by culture-sensitive String.CompareTo.
        /// </summary>
        private int SortAttdescBySysName(IAttributeDescriptor x, IAttributeDescriptor y)
        {
            if (x.Name == string.Empty)
            {
                if (y.Name == string.Empty)
                    return (0);
                else
                    return (1);
            }
            if (y.Name == string.Empty)
            {
                return -1;
            }

            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
                else
                {

                    int retval = x.Name.CompareTo(y.Name);

                    return retval;
                }
            }
        }
        #endregion

        /// <summary>
        /// Orders by the type string only; List&lt;T&gt;.Sort is unstable, so attributes of the
        /// same type have no fixed order among themselves.
        /// </summary>
        private int SortAttdescByType(IAttributeDescriptor x, IAttributeDescriptor y)
        {
            return (x.Type.CompareTo(y.Type));
        }

        #region Getter & Setter

        /// <summary>
        /// Returns the treeview
        /// </summary>
        public TreeView Tree
        {
            get
            {
                // Returns the inner tree itself, so callers can change its nodes and selection
                // directly.
                return _treeView;
            }
        }

        /// <summary>
        /// Getter of current selected IComplexAttributeDescriptor
        /// </summary>
        public IComplexAttributeDescriptor SelectedComplexAttribute
        {
            get
            {
                // Holds the constructor's descriptor until a double-click commits another;
                // selecting a node alone does not change it.
                return _selectedDesc;
            }
        }
        #endregion

        #region SortBy enum

        /// <summary>
        /// enum for sorting description
        /// </summary>
        private enum SortBy
        {
            /// <summary>
            /// These values must stay equal to the combo box item indices.
            /// </summary>
            PrintName = 0,
            SystemName = 1,
            Type = 2
        }

        #endregion
    }//class
}//namespace
