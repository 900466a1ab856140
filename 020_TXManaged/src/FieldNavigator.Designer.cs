namespace TXManaged
{
    partial class FieldNavigator
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code


        private System.Windows.Forms.Panel _pnlSearch;
        private System.Windows.Forms.PictureBox _pictBoxSearch;
        private System.Windows.Forms.TextBox _txtSearch;
        private System.Windows.Forms.PictureBox _pictBoxClose;
        private System.Windows.Forms.Label _lblHeader;
        private System.Windows.Forms.Button _btnProps;
        private System.Windows.Forms.Button _btnRemove;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _tabPageBlocks;
        private System.Windows.Forms.TreeView _treeViewBlocks;
        private System.Windows.Forms.TabPage _tabPageFields;
        private System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.TreeView _treeViewFields;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldNavigator));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("company", 0, 0);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("name", 0, 0);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Sales_SalesOrderHeader", 1, 1, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Sales_SalesOrderDetails");
            this._pnlSearch = new System.Windows.Forms.Panel();
            this._pictBoxSearch = new System.Windows.Forms.PictureBox();
            this._txtSearch = new System.Windows.Forms.TextBox();
            this._pictBoxClose = new System.Windows.Forms.PictureBox();
            this._lblHeader = new System.Windows.Forms.Label();
            this._btnProps = new System.Windows.Forms.Button();
            this._btnRemove = new System.Windows.Forms.Button();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageBlocks = new System.Windows.Forms.TabPage();
            this._treeViewBlocks = new System.Windows.Forms.TreeView();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this._tabPageFields = new System.Windows.Forms.TabPage();
            this._treeViewFields = new System.Windows.Forms.TreeView();
            this._pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictBoxSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictBoxClose)).BeginInit();
            this._tabControl.SuspendLayout();
            this._tabPageBlocks.SuspendLayout();
            this._tabPageFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlSearch
            // 
            this._pnlSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnlSearch.Controls.Add(this._pictBoxSearch);
            this._pnlSearch.Controls.Add(this._txtSearch);
            this._pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlSearch.Location = new System.Drawing.Point(10, 67);
            this._pnlSearch.Name = "_pnlSearch";
            this._pnlSearch.Size = new System.Drawing.Size(221, 25);
            this._pnlSearch.TabIndex = 1;
            // 
            // _pictBoxSearch
            // 
            this._pictBoxSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this._pictBoxSearch.Image = ((System.Drawing.Image)(resources.GetObject("_pictBoxSearch.Image")));
            this._pictBoxSearch.Location = new System.Drawing.Point(196, 0);
            this._pictBoxSearch.Name = "_pictBoxSearch";
            this._pictBoxSearch.Size = new System.Drawing.Size(23, 23);
            this._pictBoxSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictBoxSearch.TabIndex = 7;
            this._pictBoxSearch.TabStop = false;
            this._pictBoxSearch.Click += new System.EventHandler(this.pictBoxSearch_Click);
            this._pictBoxSearch.MouseEnter += new System.EventHandler(this.pictBoxBtn_MouseEnter);
            this._pictBoxSearch.MouseLeave += new System.EventHandler(this.pictBoxBtn_MouseLeave);
            // 
            // _txtSearch
            // 
            this._txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtSearch.ForeColor = System.Drawing.Color.DarkGray;
            this._txtSearch.Location = new System.Drawing.Point(5, 4);
            this._txtSearch.Margin = new System.Windows.Forms.Padding(0);
            this._txtSearch.Name = "_txtSearch";
            this._txtSearch.Size = new System.Drawing.Size(188, 16);
            this._txtSearch.TabIndex = 0;
            this._txtSearch.Text = "Search Template";
            this._txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this._txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            this._txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
            // 
            // _pictBoxClose
            // 
            this._pictBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pictBoxClose.BackColor = System.Drawing.Color.Transparent;
            this._pictBoxClose.Image = ((System.Drawing.Image)(resources.GetObject("_pictBoxClose.Image")));
            this._pictBoxClose.Location = new System.Drawing.Point(207, 10);
            this._pictBoxClose.Name = "_pictBoxClose";
            this._pictBoxClose.Size = new System.Drawing.Size(25, 25);
            this._pictBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._pictBoxClose.TabIndex = 14;
            this._pictBoxClose.TabStop = false;
            this._pictBoxClose.Click += new System.EventHandler(this.pictBoxClose_Click);
            this._pictBoxClose.MouseEnter += new System.EventHandler(this.pictBoxBtn_MouseEnter);
            this._pictBoxClose.MouseLeave += new System.EventHandler(this.pictBoxBtn_MouseLeave);
            // 
            // _lblHeader
            // 
            this._lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._lblHeader.Font = new System.Drawing.Font("Segoe UI Light", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblHeader.Location = new System.Drawing.Point(10, 10);
            this._lblHeader.Margin = new System.Windows.Forms.Padding(3, 0, 3, 30);
            this._lblHeader.Name = "_lblHeader";
            this._lblHeader.Size = new System.Drawing.Size(221, 57);
            this._lblHeader.TabIndex = 3;
            this._lblHeader.Text = "Field Navigation";
            // 
            // _btnProps
            // 
            this._btnProps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnProps.Enabled = false;
            this._btnProps.Location = new System.Drawing.Point(132, 500);
            this._btnProps.Name = "_btnProps";
            this._btnProps.Size = new System.Drawing.Size(98, 23);
            this._btnProps.TabIndex = 2;
            this._btnProps.Text = "Properties…";
            this._btnProps.UseVisualStyleBackColor = true;
            this._btnProps.Click += new System.EventHandler(this.btnProps_Click);
            // 
            // _btnRemove
            // 
            this._btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnRemove.Enabled = false;
            this._btnRemove.Location = new System.Drawing.Point(29, 500);
            this._btnRemove.Name = "_btnRemove";
            this._btnRemove.Size = new System.Drawing.Size(97, 23);
            this._btnRemove.TabIndex = 1;
            this._btnRemove.Text = "Remove";
            this._btnRemove.UseVisualStyleBackColor = true;
            this._btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControl.Controls.Add(this._tabPageBlocks);
            this._tabControl.Controls.Add(this._tabPageFields);
            this._tabControl.Location = new System.Drawing.Point(10, 118);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(223, 375);
            this._tabControl.TabIndex = 0;
            this._tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // _tabPageBlocks
            // 
            this._tabPageBlocks.Controls.Add(this._treeViewBlocks);
            this._tabPageBlocks.Location = new System.Drawing.Point(4, 22);
            this._tabPageBlocks.Name = "_tabPageBlocks";
            this._tabPageBlocks.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageBlocks.Size = new System.Drawing.Size(215, 349);
            this._tabPageBlocks.TabIndex = 0;
            this._tabPageBlocks.Text = "MERGE BLOCKS";
            this._tabPageBlocks.UseVisualStyleBackColor = true;
            // 
            // _treeViewBlocks
            // 
            this._treeViewBlocks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._treeViewBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeViewBlocks.HideSelection = false;
            this._treeViewBlocks.HotTracking = true;
            this._treeViewBlocks.ImageIndex = 1;
            this._treeViewBlocks.ImageList = this._imageList;
            this._treeViewBlocks.LabelEdit = true;
            this._treeViewBlocks.Location = new System.Drawing.Point(3, 3);
            this._treeViewBlocks.Name = "_treeViewBlocks";
            treeNode1.ImageIndex = 0;
            treeNode1.Name = "Node5";
            treeNode1.SelectedImageIndex = 0;
            treeNode1.Text = "company";
            treeNode2.ImageIndex = 0;
            treeNode2.Name = "Node6";
            treeNode2.SelectedImageIndex = 0;
            treeNode2.Text = "name";
            treeNode3.ImageIndex = 1;
            treeNode3.Name = "Node0";
            treeNode3.SelectedImageIndex = 1;
            treeNode3.Text = "Sales_SalesOrderHeader";
            treeNode4.Name = "Node1";
            treeNode4.SelectedImageIndex = 1;
            treeNode4.Text = "Sales_SalesOrderDetails";
            this._treeViewBlocks.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            this._treeViewBlocks.SelectedImageIndex = 0;
            this._treeViewBlocks.Size = new System.Drawing.Size(209, 343);
            this._treeViewBlocks.TabIndex = 0;
            this._treeViewBlocks.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewBlocks_NodeMouseClick);
            this._treeViewBlocks.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this._treeViewBlocks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeView_KeyDown);
            this._treeViewBlocks.MouseLeave += new System.EventHandler(this.TreeView_MouseLeave);
            this._treeViewBlocks.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseMove);
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "field.png");
            this._imageList.Images.SetKeyName(1, "fieldnavigatornodeblock.png");
            // 
            // _tabPageFields
            // 
            this._tabPageFields.Controls.Add(this._treeViewFields);
            this._tabPageFields.Location = new System.Drawing.Point(4, 22);
            this._tabPageFields.Name = "_tabPageFields";
            this._tabPageFields.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageFields.Size = new System.Drawing.Size(215, 349);
            this._tabPageFields.TabIndex = 1;
            this._tabPageFields.Text = "MERGE FIELDS";
            this._tabPageFields.UseVisualStyleBackColor = true;
            // 
            // _treeViewFields
            // 
            this._treeViewFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._treeViewFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeViewFields.HideSelection = false;
            this._treeViewFields.HotTracking = true;
            this._treeViewFields.ImageIndex = 0;
            this._treeViewFields.ImageList = this._imageList;
            this._treeViewFields.LabelEdit = true;
            this._treeViewFields.Location = new System.Drawing.Point(3, 3);
            this._treeViewFields.Name = "_treeViewFields";
            this._treeViewFields.SelectedImageIndex = 0;
            this._treeViewFields.Size = new System.Drawing.Size(209, 343);
            this._treeViewFields.TabIndex = 0;
            this._treeViewFields.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewBlocks_NodeMouseClick);
            this._treeViewFields.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            this._treeViewFields.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeView_KeyDown);
            this._treeViewFields.MouseLeave += new System.EventHandler(this.TreeView_MouseLeave);
            this._treeViewFields.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseMove);
            // 
            // FieldNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._pnlSearch);
            this.Controls.Add(this._pictBoxClose);
            this.Controls.Add(this._lblHeader);
            this.Controls.Add(this._btnProps);
            this.Controls.Add(this._btnRemove);
            this.Controls.Add(this._tabControl);
            this.Name = "FieldNavigator";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(241, 533);
            this.Load += new System.EventHandler(this.FieldNavigator_Load);
            this._pnlSearch.ResumeLayout(false);
            this._pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictBoxSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictBoxClose)).EndInit();
            this._tabControl.ResumeLayout(false);
            this._tabPageBlocks.ResumeLayout(false);
            this._tabPageFields.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
