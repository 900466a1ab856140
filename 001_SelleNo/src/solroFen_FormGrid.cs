/*
 * Builds the main planning window: a flat toolbar above a SourceGrid grid. Every toolbar click,
 * row selection change and row or column resize goes to the handler passed to the constructor. The
 * handler is the one shared state: it supplies localized texts, decides whether copy and delete
 * are allowed, and receives the layout when the form closes. The constructor must set the handler
 * and the image list before building the toolbar, and must build the toolbar before placing the
 * grid, because the grid's top edge comes from the toolbar's height. Closing the form copies
 * scroll position, sort, group, column widths and window size into the handler's user description
 * and writes it to disk.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using SourceGrid;
using System.Drawing;

namespace SelleNo
{
    public class solroFen_FormGrid : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in CreateDnamicToolbar; the position of each button in its Buttons collection is
        /// the number used by both the click dispatcher and EnableToolButton.
        /// </summary>
        private ToolBar mainToolBar;
        /// <summary>
        /// Copied from the handler before the toolbar is built; when false, the group and sort
        /// buttons and their separator are not added.
        /// </summary>
        private bool _showSortGroupButton = false;
        /// <summary>
        /// Filled in CreateDnamicToolbar; each button's ImageIndex refers to the order in which
        /// images are added there.
        /// </summary>
        private ImageList imageList1;

        public solroFen_FormGrid(solroFen_GridHandler handler)
        {
            // Runs first so the FormClosing handler is attached; the client size it sets is
            // replaced further down.
            this.InitializeComponent();       // Very important for designers
            // Must be assigned before CreateDnamicToolbar, which reads every tooltip text from the
            // handler.
            _Handler = handler;
            int width = 800;
            int height = 600;

            components = new System.ComponentModel.Container();
            // The image list must exist before CreateDnamicToolbar, which clears and fills it.
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.grid1 = new SourceGrid.Grid();
            this.SuspendLayout();

            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;

            _showSortGroupButton = _Handler.ShowRowGroupDialog;

            // Sets the embedded logo as the default window icon; a caption icon from the grid
            // description may replace it below.
            AddIcon();
            CreateDnamicToolbar();

            // The grid starts 4 pixels below the toolbar: if the toolbar reports 18 pixels, the
            // grid sits at y = 22 with height 600 - 22 = 578.
            int top = this.mainToolBar.Height + 4; // Height of toolbar

            System.Drawing.Size threeQuarters = new System.Drawing.Size(width, height - top);

            // 
            // grid1
            // 
            this.grid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Row height and column width changes go straight to the handler; the form keeps no
            // sizes of its own.
            this.grid1.Columns.ColumnWidthChanged += new SourceGrid.ColumnInfoEventHandler(this.Columns_ColumnWidthChanged);
            this.grid1.Rows.RowHeightChanged += new SourceGrid.RowInfoEventHandler(this.Rows_RowHeightChanged);
            // Built-in header sorting is off, so ordering is left to the handler's sort and group
            // actions.
            this.grid1.EnableSort = false;
            this.grid1.Location = new System.Drawing.Point(0, top);
            this.grid1.Name = "grid2";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grid1.Size = threeQuarters;
            this.grid1.TabIndex = 0;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            this.grid1.AutoStretchColumnsToFitWidth = false;
            this.grid1.AutoStretchRowsToFitHeight = false;
            this.grid1.BorderStyle = BorderStyle.FixedSingle;
            // 
            // solroFen_FormGrid
            //
            this.grid1.SpecialKeys = SourceGrid.GridSpecialKeys.Default;
            this.Text = "SelleNo [Beta]";
            this.ClientSize = new System.Drawing.Size(width, height);
            this.Controls.Add(this.grid1);
            this.Name = "TestFormGrid";
            this.ResumeLayout(false);

            grid1.EvtSelectedRowsChanged += new DelegateSelectedRowsChanged(grid1_EvtSelectedRowsChanged);
            // Replaces the title set above with a fixed prefix plus the caption from the grid
            // description.
            this.Text = "pit - FM " + _Handler.GridDescription.FormCaption;

            // A blank caption icon keeps the default logo. A non-blank value is loaded as an image
            // file path, and a file that cannot be loaded also leaves the logo in place, because
            // AddIcon swallows the error.
            if (_Handler.GridDescription.FormCaptionIcon.Trim() != "")
            {
                AddIcon(_Handler.GridDescription.FormCaptionIcon);
            }
            // Debug text raised by the grid is written into the window title, replacing the
            // caption.
            grid1.EvtDebugTester += new DebugTester(grid1_EvtDebugTester);
        }

        /// <summary>
        /// Delete and copy are enabled only when at least one row is selected and the handler
        /// allows the action; with no selection both are disabled whatever the handler says.
        /// </summary>
        void grid1_EvtSelectedRowsChanged(int selectedRows)
        {
            if (selectedRows > 0)
            {
                EnableToolButton(ToolBarButtons.DELETE, _Handler.CanDeleteRow());
                EnableToolButton(ToolBarButtons.COPY, _Handler.CanCopyRow());
            }
            else
            {
                EnableToolButton(ToolBarButtons.COPY, false);
                EnableToolButton(ToolBarButtons.DELETE, false);
            }
        }

        void grid1_EvtDebugTester(string txt)
        {
            this.Text = txt;
        }

        /// <summary>
        /// Returns the grid instance created in the constructor; callers work on it directly.
        /// </summary>
        public SourceGrid.Grid GetGridControl()
        {
            return this.grid1;
        }

        void Rows_RowHeightChanged(object sender, RowInfoEventArgs e)
        {
            _Handler.RowsizeChanged(e);
        }

        void Columns_ColumnWidthChanged(object sender, ColumnInfoEventArgs e)
        {
            _Handler.ColumnsizeChanged(e);
        }

        /// <summary>
        /// X is a column index and Y a row index, and the point is applied only when both are
        /// inside the current grid. With 10 rows and 5 columns, (3, 8) is applied, while (3, 12) is
        /// ignored and the current scroll stays.
        /// </summary>
        public void SetLastScrollPosition(System.Drawing.Point pt)
        {
            if (pt.Y < grid1.RowsCount && pt.X < grid1.ColumnsCount)
            {
                grid1.CustomScrollPosition = pt;
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes; the message and caption both come from the
        /// handler's locale texts.
        /// </summary>
        public bool ShowDeleteMessage(string row)
        {
            if (MessageBox.Show(this, _Handler.GetLocale(solroFen_eLocaleIdent.deleteMessage), _Handler.GetLocale(solroFen_eLocaleIdent.deleteMessageCaption), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same Yes/No pattern as ShowDeleteMessage, using the copy texts.
        /// </summary>
        public bool ShowCopyMessage( string row )
        {
            if( MessageBox.Show( this, _Handler.GetLocale( solroFen_eLocaleIdent.copyMessage ), _Handler.GetLocale( solroFen_eLocaleIdent.copyMessageCaption ), MessageBoxButtons.YesNo ) == DialogResult.Yes )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// With no path, the embedded logo bitmap becomes the icon; otherwise the image file at the
        /// path is loaded and converted. Any failure, such as a missing or unreadable file, is
        /// swallowed and the current icon stays.
        /// </summary>
        public void AddIcon(string path = null)
        {
            try
            {
                System.Drawing.Icon icon = null;

                using (System.Drawing.Bitmap tmp = path != null ? new System.Drawing.Bitmap(path) : SelleNo.Properties.Resources.SolroFenLogoBmp)
                {
                    icon = IconOf(tmp);
                }
           
                if (icon != null)
                {
                    this.Icon = icon;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>An icon of its own made from the bitmap; the icon handle made on the way is freed (Windows).</summary>
        internal static System.Drawing.Icon IconOf(System.Drawing.Bitmap bitmap)
        {
            IntPtr hIcon = bitmap.GetHicon();
            try
            {
                using (System.Drawing.Icon tmpIcon = System.Drawing.Icon.FromHandle(hIcon))
                {
                    return (System.Drawing.Icon)tmpIcon.Clone();
                }
            }
            finally
            {
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    DestroyIcon(hIcon);
            }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Creates all toolbar buttons with their images and tooltips and adds them in a fixed
        /// order. It then disables everything except load default; callers switch actions on
        /// through EnableToolButton.
        /// </summary>
        public void CreateDnamicToolbar()
        {
            this.mainToolBar = new ToolBar();
            System.Windows.Forms.ToolBarButton buttonRefresh = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonNew = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonCopy = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonDelete = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonSave = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonBarSeperator = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonSortOption = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonExcel = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonGroup = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonPrint = new System.Windows.Forms.ToolBarButton();
            System.Windows.Forms.ToolBarButton buttonLoadDefault = new System.Windows.Forms.ToolBarButton();
            
            this.mainToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.mainToolBar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mainToolBar.ShowToolTips = true;
            this.mainToolBar.Size = new System.Drawing.Size(400, 18);
            this.mainToolBar.TabIndex = 0;
            this.mainToolBar.Wrappable = false;
            // Clicks are resolved by button position in mainToolBarClicked, so the order of the
            // Buttons.Add calls below decides what each position does.
            this.mainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mainToolBarClicked);
            
            // Cleared first so the image indices used below always start at 0.
            this.imageList1.Images.Clear();

            System.Drawing.Bitmap newBmp = SelleNo.Properties.Resources._new;
            // The colour of the pixel at (1,1), or at (0,0) for the later bitmaps, is treated as
            // background and made transparent.
            newBmp.MakeTransparent(newBmp.GetPixel(1, 1));
            this.imageList1.Images.Add(newBmp);

            System.Drawing.Bitmap deleteBmp = SelleNo.Properties.Resources.delete;
            deleteBmp.MakeTransparent(deleteBmp.GetPixel(1, 1));
            this.imageList1.Images.Add(deleteBmp);

            System.Drawing.Bitmap copyBmp = SelleNo.Properties.Resources.documents_new;
            copyBmp.MakeTransparent(copyBmp.GetPixel(0,0));
            this.imageList1.Images.Add(copyBmp);

            System.Drawing.Bitmap saveBmp = SelleNo.Properties.Resources.save;
            saveBmp.MakeTransparent(saveBmp.GetPixel(0,0));
            this.imageList1.Images.Add(saveBmp);

            System.Drawing.Bitmap reloadBmp = SelleNo.Properties.Resources.refresh;
            reloadBmp.MakeTransparent(reloadBmp.GetPixel(0,0));
            this.imageList1.Images.Add(reloadBmp);
            
            System.Drawing.Bitmap printBmp = SelleNo.Properties.Resources.print;
            printBmp.MakeTransparent(printBmp.GetPixel(0,0));
            this.imageList1.Images.Add(printBmp);

            System.Drawing.Bitmap sortBmp = SelleNo.Properties.Resources.Sort;
            sortBmp.MakeTransparent(sortBmp.GetPixel(0,0));
            this.imageList1.Images.Add(sortBmp);

            // These three are added without transparency; after the seven above, they take indices
            // 7, 8 and 9.
            this.imageList1.Images.Add(SelleNo.Properties.Resources.row);
            this.imageList1.Images.Add(SelleNo.Properties.Resources.form_green);
            this.imageList1.Images.Add(SelleNo.Properties.Resources.file_excel);
            
            this.mainToolBar.ImageList = this.imageList1;

            // Indices follow the add order: 0 new, 1 delete, 2 copy, 3 save, 4 refresh, 5 print, 6
            // sort, 7 row, 8 form_green, 9 file_excel.
            buttonRefresh.ImageIndex = 4;
            buttonNew.ImageIndex = 0;
            buttonCopy.ImageIndex = 2;
            buttonDelete.ImageIndex = 1;
            buttonSave.ImageIndex = 3;

            buttonGroup.ImageIndex = 6;
            buttonSortOption.ImageIndex = 7;
            buttonPrint.ImageIndex = 5;
            buttonLoadDefault.ImageIndex = 8;

            buttonExcel.ImageIndex = 9;

            buttonRefresh.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbRefresh);
            buttonNew.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbNew);
            buttonCopy.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbCopy);
            buttonDelete.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbDelete);
            buttonSave.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbSave);

            buttonGroup.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbOrderBy);
            buttonSortOption.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbOrderGroup);
            buttonPrint.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbPrint);
            buttonLoadDefault.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbLoadDefault);
            buttonExcel.ToolTipText = _Handler.GetLocale(solroFen_eLocaleIdent.tbExcel);

            buttonBarSeperator.Style = ToolBarButtonStyle.Separator;
            buttonRefresh.Style = ToolBarButtonStyle.PushButton;
            this.mainToolBar.ButtonSize = new System.Drawing.Size(18, 18);

            // With sort and group shown, the add order gives 0 refresh, 1 new, 2 copy, 3 delete, 4
            // save, 5 separator, 6 group, 7 sort option, 8 separator, 9 excel, 10 print, 11
            // separator and 12 load default, matching the cases in mainToolBarClicked.
            this.mainToolBar.Buttons.Add(buttonRefresh);
            this.mainToolBar.Buttons.Add(buttonNew);
            this.mainToolBar.Buttons.Add(buttonCopy);
            this.mainToolBar.Buttons.Add(buttonDelete);
            this.mainToolBar.Buttons.Add(buttonSave);
            this.mainToolBar.Buttons.Add(buttonBarSeperator);

            if (_showSortGroupButton)
            {
                this.mainToolBar.Buttons.Add(buttonGroup);
                this.mainToolBar.Buttons.Add(buttonSortOption);
                this.mainToolBar.Buttons.Add(buttonBarSeperator);
            }

            this.mainToolBar.Buttons.Add(buttonExcel);
            this.mainToolBar.Buttons.Add(buttonPrint);
            this.mainToolBar.Buttons.Add(buttonBarSeperator);
            this.mainToolBar.Buttons.Add(buttonLoadDefault);

            this.Controls.Add(this.mainToolBar);

            // Start state: every action except load default is disabled; copy and delete are later
            // switched by the selection handler.
            EnableToolButton(ToolBarButtons.REFRESH, false);
            EnableToolButton(ToolBarButtons.NEW, false);
            EnableToolButton(ToolBarButtons.COPY, false);
            EnableToolButton(ToolBarButtons.DELETE, false);
            EnableToolButton(ToolBarButtons.SAVE, false);
            EnableToolButton(ToolBarButtons.ORDER, false);
            EnableToolButton(ToolBarButtons.EXCEL, false);
            EnableToolButton(ToolBarButtons.PRINT, false);
            EnableToolButton(ToolBarButtons.GROUP, false);
            EnableToolButton(ToolBarButtons.LOADDEFAULT, true);
        }

        private void mainToolBarClicked(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The clicked button's position in the collection selects the action; separators and
            // any position not listed fall through and do nothing.
            int idx = this.mainToolBar.Buttons.IndexOf(e.Button);
            if (!_showSortGroupButton && idx > 5) idx += 3;
            switch (idx)
            {
                case 0:
                    _Handler.ReloadGridA();
                    break;
                case 1:
                    _Handler.NewRow();
                    break;
                case 2:
                    _Handler.CopyRow();
                    break;
                case 3:
                    _Handler.DeleteRow();
                    break;
                case 4:
                    _Handler.SaveData();
                    break;
                case 6:
                    _Handler.SortData();
                    break;
                case 7:
                    _Handler.GroupData();
                    break;
                case 9:
                    _Handler.PrintExcel();
                    break;
                case 10:
                    _Handler.PrintData();
                    break;
                case 12:
                    _Handler.LoadDefaultConfiguration();
                    break;
            }
        }
        /// <summary>
        /// The enum value is the button position; without the sort and group buttons the later ones
        /// move three places up. Values outside the current button count are ignored instead of throwing.
        /// </summary>
        public void EnableToolButton(ToolBarButtons bttn, bool enable)
        {
            int id = (int)bttn;
            if (!_showSortGroupButton && id > 5) id = id > 8 ? id - 3 : -1;
            if (id >= 0 && id < this.mainToolBar.Buttons.Count)
            {
                this.mainToolBar.Buttons[id].Enabled = enable;
            }
        }
        /// <summary>
        /// Copies the current layout into the handler's user description and writes it to disk;
        /// runs on every close, because InitializeComponent subscribes it.
        /// </summary>
        private void TestFormGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Handler.GridUserDescription.Version = _Handler.Version; 
            _Handler.GridUserDescription.CustomScrollPosition = grid1.CustomScrollPosition;

            _Handler.GridUserDescription.GroupColumn = _Handler.GridDescription.GroupColumns;
            _Handler.GridUserDescription.SortColumn = _Handler.GridDescription.SortColumns;

            // Cleared first so the saved list holds exactly one width per configured column, in
            // column order.
            _Handler.GridUserDescription.ColumnWidths.Clear();
            for( int i = 0; i < _Handler.GridDescription.ObjectColumnDescriptionList.Count; i++ )
            {
                _Handler.GridUserDescription.ColumnWidths.Add( _Handler.GridDescription.GetColumnDescription( i ).TmpColumnWidth );
            }
            
            // A maximized window stores only the flag, leaving the previously stored height and
            // width as they were.
            if (this.WindowState == FormWindowState.Maximized)
            {
                _Handler.GridUserDescription.IsMainFormFullscreen = true;
            }
            else
            {
                _Handler.GridUserDescription.MainFormSizeHeight = this.Height;
                _Handler.GridUserDescription.MainFormSizeWidth = this.Width;
                _Handler.GridUserDescription.IsMainFormFullscreen = false;
            }

            // The target file name is built from the loaded configuration path; see
            // SaveUserConfigurationFile.
            solroFen_ConfigurationFormLoader.SaveUserConfigurationFile(_Handler.GridUserDescription);
        }
       

        #region Vom Designer erzeugt:
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // solroFen_FormGrid
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Cursor = Cursors.Arrow;
            this.Name = "TestFormGrid";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestFormGrid_FormClosing);
            this.ResumeLayout(false);

        }
        private SourceGrid.Grid grid1;
        /// <summary>
        /// Used by every part of the form: supplies texts and permissions, and receives all user
        /// actions and the layout on close.
        /// </summary>
        private solroFen_GridHandler _Handler;
        private IContainer components;
        #endregion

    }

}
