/*
 * Builds a right-click menu for a page designer in which every leaf item forwards its click to a
 * shared command service as one command ID. The constructor stores the service and then builds the
 * item tree. Each item's Click event is wired to a handler that calls GlobalInvoke with a single
 * ID, so the menu holds no selection or document state: which components are affected, and how, is
 * left to whatever is registered for that ID in the service. Top-level entries only open submenus,
 * and captions are translated once, while the menu is built.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using SolroFen.Model;

namespace SolroFen.Designer.PageDesigner.ContextMenu
{
    /// <summary>
    /// Context menu strip whose leaf items each stand for one designer command. It derives from
    /// ContextMenuStrip, so it can be assigned wherever a Windows Forms context menu is expected.
    /// </summary>
    public class DesignerContextMenu : ContextMenuStrip
    {
        #region privates

        /// <summary>
        /// Command service that every click handler reads at click time. It is set once in the
        /// constructor and never replaced.
        /// </summary>
        private MenuCommandService _menuCommandService;

        #endregion

        #region Constructor

        /// <summary>
        /// The service is stored without a null check. A null service does not fail here; it raises
        /// a NullReferenceException only when an item is clicked.
        /// </summary>
        public DesignerContextMenu(MenuCommandService menuCommandService)
        {
            _menuCommandService = menuCommandService;

            // Every item field stays unassigned until this call has run, so it must remain in the
            // constructor.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Creates all items first, then composes the top level and each submenu with AddRange. For
        /// each item it sets the name, size, image, translated caption and Click handler. Submenu
        /// parents get no handler. A new entry needs its field, its creation, a place in an
        /// AddRange array and a Click subscription; without these it stays hidden or does nothing.
        /// </summary>
        private void InitializeComponent()
        {
            editMenuItem = new ToolStripMenuItem();
            redefine = new ToolStripMenuItem();
            undo = new ToolStripMenuItem();
            redo = new ToolStripMenuItem();
            cut = new ToolStripMenuItem();
            copy = new ToolStripMenuItem();
            paste = new ToolStripMenuItem();
            delete = new ToolStripMenuItem();
            selectAll = new ToolStripMenuItem();
            alignMenuItem = new ToolStripMenuItem();
            alignLeft = new ToolStripMenuItem();
            alignCenter = new ToolStripMenuItem();
            alignRight = new ToolStripMenuItem();
            alignTop = new ToolStripMenuItem();
            alignMiddle = new ToolStripMenuItem();
            alignBottom = new ToolStripMenuItem();
            alignToGrid = new ToolStripMenuItem();
            makeSameSizeMenuItem = new ToolStripMenuItem();
            sizeToControlWidth = new ToolStripMenuItem();
            sizeToControlHeight = new ToolStripMenuItem();
            sizeToControl = new ToolStripMenuItem();
            sizeToGrid = new ToolStripMenuItem();
            horizontalSpacingMenuItem = new ToolStripMenuItem();
            horizSpaceMakeEqual = new ToolStripMenuItem();
            horizSpaceIncrease = new ToolStripMenuItem();
            horizSpaceDecrease = new ToolStripMenuItem();
            horizSpaceConcatenate = new ToolStripMenuItem();
            vertikalSpacingMenuItem = new ToolStripMenuItem();
            vertSpaceMakeEqual = new ToolStripMenuItem();
            vertSpaceIncrease = new ToolStripMenuItem();
            vertSpaceDecrease = new ToolStripMenuItem();
            vertSpaceConcatenate = new ToolStripMenuItem();
            centerInFormMenuItem = new ToolStripMenuItem();
            centerHorizontally = new ToolStripMenuItem();
            centerVertically = new ToolStripMenuItem();
            orderMenuItem = new ToolStripMenuItem();
            bringToFront = new ToolStripMenuItem();
            sendToBack = new ToolStripMenuItem();
            tabOrder = new ToolStripMenuItem();
            separatorEdit1 = new ToolStripSeparator();
            separatorEdit2 = new ToolStripSeparator();
            separatorEdit3 = new ToolStripSeparator();
            separatorEditAlign = new ToolStripSeparator();
            separatorAlign1 = new ToolStripSeparator();
            separatorAlign2 = new ToolStripSeparator();
            separatorSameSizeSpacing = new ToolStripSeparator();
            separatorSpacingCenter = new ToolStripSeparator();
            separatorCenterOrder = new ToolStripSeparator();
            toolStripSeparator = new ToolStripSeparator();
            // 
            // menuStrip1
            // 
            this.Items.AddRange(new ToolStripItem[] { editMenuItem, separatorEditAlign, alignMenuItem, makeSameSizeMenuItem, separatorSameSizeSpacing, horizontalSpacingMenuItem, vertikalSpacingMenuItem, separatorSpacingCenter, centerInFormMenuItem, separatorCenterOrder, orderMenuItem });
            // 
            // editMenuItem
            // 
            editMenuItem.DropDownItems.AddRange(new ToolStripItem[] { redefine, separatorEdit1, undo, redo, separatorEdit2, cut, copy, paste, delete, separatorEdit3, selectAll });
            editMenuItem.Name = "editMenuItem";
            editMenuItem.Size = new System.Drawing.Size(199, 22);
            editMenuItem.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueEdit);
            // 
            // redefine
            // 
            redefine.Name = "redefine";
            redefine.Size = new System.Drawing.Size(148, 22);
            redefine.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueRedefine);
            redefine.Click += redefine_Click;
            // 
            // separatorEdit1
            // 
            separatorEdit1.Name = "separatorEdit1";
            separatorEdit1.Size = new System.Drawing.Size(145, 6);
            // 
            // undo
            // 
            undo.Image = SolroFen.Designer.PageDesigner.Properties.Resources.undo;
            undo.Name = "undo";
            undo.Size = new System.Drawing.Size(148, 22);
            undo.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueUndo);
            undo.Click += undo_Click;
            // 
            // redo
            // 
            redo.Image = SolroFen.Designer.PageDesigner.Properties.Resources.redo;
            redo.Name = "redo";
            redo.Size = new System.Drawing.Size(148, 22);
            redo.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueRedo);
            redo.Click += redo_Click;
            // 
            // separatorEdit2
            // 
            separatorEdit2.Name = "separatorEdit2";
            separatorEdit2.Size = new System.Drawing.Size(145, 6);
            // 
            // cut
            // 
            cut.Image = SolroFen.Designer.PageDesigner.Properties.Resources.cut;
            cut.Name = "cut";
            cut.Size = new System.Drawing.Size(148, 22);
            cut.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueCut);
            cut.Click += cut_Click;
            // 
            // copy
            // 
            copy.Image = SolroFen.Designer.PageDesigner.Properties.Resources.copy;
            copy.Name = "copy";
            copy.Size = new System.Drawing.Size(148, 22);
            copy.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueCopy);
            copy.Click += copy_Click;
            // 
            // paste
            // 
            paste.Image = SolroFen.Designer.PageDesigner.Properties.Resources.paste;
            paste.Name = "paste";
            paste.Size = new System.Drawing.Size(148, 22);
            paste.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenuePaste);
            paste.Click += paste_Click;
            // 
            // delete
            // 
            delete.Image = SolroFen.Designer.PageDesigner.Properties.Resources.delete;
            delete.Name = "delete";
            delete.Size = new System.Drawing.Size(148, 22);
            delete.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueDelete);
            delete.Click += delete_Click;
            // 
            // separatorEdit3
            // 
            separatorEdit3.Name = "separatorEdit3";
            separatorEdit3.Size = new System.Drawing.Size(145, 6);
            // 
            // selectAll
            // 
            selectAll.Name = "selectAll";
            selectAll.Size = new System.Drawing.Size(148, 22);
            selectAll.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueSelectAll);
            selectAll.Click += selectAll_Click;
            // 
            // separatorEditAlign
            // 
            separatorEditAlign.Name = "separatorEditAlign";
            separatorEditAlign.Size = new System.Drawing.Size(196, 6);
            // 
            // alignMenuItem
            // 
            alignMenuItem.DropDownItems.AddRange(new ToolStripItem[] { alignLeft, alignCenter, alignRight, separatorAlign1, alignTop, alignMiddle, alignBottom, separatorAlign2, alignToGrid });
            alignMenuItem.Name = "alignMenuItem";
            alignMenuItem.Size = new System.Drawing.Size(199, 22);
            alignMenuItem.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignMenuItem);
            // 
            // alignLeft
            // 
            alignLeft.Image = SolroFen.Designer.PageDesigner.Properties.Resources.alignLeft;
            alignLeft.Name = "alignLeft";
            alignLeft.Size = new System.Drawing.Size(128, 22);
            alignLeft.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignLeft);
            alignLeft.Click += alignLeft_Click;
            // 
            // alignCenter
            // 
            alignCenter.Image = SolroFen.Designer.PageDesigner.Properties.Resources.alignCenter;
            alignCenter.Name = "alignCenter";
            alignCenter.Size = new System.Drawing.Size(128, 22);
            alignCenter.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignCenter);
            alignCenter.Click += alignCenter_Click;
            // 
            // alignRight
            // 
            alignRight.Image = SolroFen.Designer.PageDesigner.Properties.Resources.alignRight;
            alignRight.Name = "alignRight";
            alignRight.Size = new System.Drawing.Size(128, 22);
            alignRight.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignRight);
            alignRight.Click += alignRight_Click;
            // 
            // separatorAlign1
            // 
            separatorAlign1.Name = "separatorAlign1";
            separatorAlign1.Size = new System.Drawing.Size(125, 6);
            // 
            // alignTop
            // 
            alignTop.Image = SolroFen.Designer.PageDesigner.Properties.Resources.alignTop;
            alignTop.Name = "alignTop";
            alignTop.Size = new System.Drawing.Size(128, 22);
            alignTop.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignTop);
            alignTop.Click += alignTop_Click;
            // 
            // alignMiddle
            // 
            alignMiddle.Image = SolroFen.Designer.PageDesigner.Properties.Resources.alignMiddle;
            alignMiddle.Name = "alignMiddle";
            alignMiddle.Size = new System.Drawing.Size(128, 22);
            alignMiddle.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignMiddle);
            alignMiddle.Click += alignMiddle_Click;
            // 
            // alignBottom
            // 
            alignBottom.Image = SolroFen.Designer.PageDesigner.Properties.Resources.alignBottom;
            alignBottom.Name = "alignBottom";
            alignBottom.Size = new System.Drawing.Size(128, 22);
            alignBottom.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignBottom);
            alignBottom.Click += alignBotto_Click;
            // 
            // separatorAlign2
            // 
            separatorAlign2.Name = "separatorAlign2";
            separatorAlign2.Size = new System.Drawing.Size(125, 6);
            // 
            // alignToGrid
            // 
            alignToGrid.Image = SolroFen.Designer.PageDesigner.Properties.Resources.alignToGrid;
            alignToGrid.Name = "alignToGrid";
            alignToGrid.Size = new System.Drawing.Size(128, 22);
            alignToGrid.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueAlignToGrid);
            alignToGrid.Click += alignToGrid_Click;
            // 
            // makeSameSizeMenuItem
            // 
            makeSameSizeMenuItem.DropDownItems.AddRange(new ToolStripItem[] { sizeToControlWidth, sizeToControlHeight, sizeToControl, sizeToGrid });
            makeSameSizeMenuItem.Name = "makeSameSizeMenuItem";
            makeSameSizeMenuItem.Size = new System.Drawing.Size(199, 22);
            makeSameSizeMenuItem.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueMakeSameSizeMenuItem);
            // 
            // sizeToControlWidth
            // 
            sizeToControlWidth.Image = SolroFen.Designer.PageDesigner.Properties.Resources.makeSameWidth;
            sizeToControlWidth.Name = "sizeToControlWidth";
            sizeToControlWidth.Size = new System.Drawing.Size(213, 22);
            sizeToControlWidth.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueSizeToControlWidth);
            sizeToControlWidth.Click += sizeToControlWidth_Click;
            // 
            // sizeToControlHeight
            // 
            sizeToControlHeight.Image = SolroFen.Designer.PageDesigner.Properties.Resources.makeSameHeight;
            sizeToControlHeight.Name = "sizeToControlHeight";
            sizeToControlHeight.Size = new System.Drawing.Size(213, 22);
            sizeToControlHeight.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueSizeToControlHeight);
            sizeToControlHeight.Click += sizeToControlHeight_Click;
            // 
            // sizeToControl
            // 
            sizeToControl.Image = SolroFen.Designer.PageDesigner.Properties.Resources.makeSameSize;
            sizeToControl.Name = "sizeToControl";
            sizeToControl.Size = new System.Drawing.Size(213, 22);
            sizeToControl.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueSizeToControl);
            sizeToControl.Click += sizeToControl_Click;
            // 
            // sizeToGrid
            // 
            sizeToGrid.Image = SolroFen.Designer.PageDesigner.Properties.Resources.sizeToGrid;
            sizeToGrid.Name = "SizeToGrid";
            sizeToGrid.Size = new System.Drawing.Size(213, 22);
            sizeToGrid.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueSizeToGrid);
            sizeToGrid.Click += SizeToGrid_Click;
            // 
            // separatorSameSizeSpacing
            // 
            separatorSameSizeSpacing.Name = "separatorSameSizeSpacing";
            separatorSameSizeSpacing.Size = new System.Drawing.Size(196, 6);
            // 
            // horizontalSpacingMenuItem
            // 
            horizontalSpacingMenuItem.DropDownItems.AddRange(new ToolStripItem[] { horizSpaceMakeEqual, horizSpaceIncrease, horizSpaceDecrease, horizSpaceConcatenate });
            horizontalSpacingMenuItem.Name = "horizontalSpacingMenuItem";
            horizontalSpacingMenuItem.Size = new System.Drawing.Size(199, 22);
            horizontalSpacingMenuItem.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueHorizontalSpacingMenuItem);
            // 
            // horizSpaceMakeEqual
            // 
            horizSpaceMakeEqual.Image = SolroFen.Designer.PageDesigner.Properties.Resources.horizSpaceMakeEqual;
            horizSpaceMakeEqual.Name = "horizSpaceMakeEqual";
            horizSpaceMakeEqual.Size = new System.Drawing.Size(134, 22);
            horizSpaceMakeEqual.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueHorizontalSpacingMakeEqual);
            horizSpaceMakeEqual.Click += horizSpaceMakeEqual_Click;
            // 
            // horizSpaceIncrease
            // 
            horizSpaceIncrease.Image = SolroFen.Designer.PageDesigner.Properties.Resources.horizSpaceIncrease;
            horizSpaceIncrease.Name = "horizSpaceIncrease";
            horizSpaceIncrease.Size = new System.Drawing.Size(134, 22);
            horizSpaceIncrease.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueHorizontalSpacingIncrease);
            horizSpaceIncrease.Click += horizSpaceIncrease_Click;
            // 
            // horizSpaceDecrease
            // 
            horizSpaceDecrease.Image = SolroFen.Designer.PageDesigner.Properties.Resources.horizSpaceDecrease;
            horizSpaceDecrease.Name = "horizSpaceDecrease";
            horizSpaceDecrease.Size = new System.Drawing.Size(134, 22);
            horizSpaceDecrease.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueHorizontalSpacingDecrease);
            horizSpaceDecrease.Click += horizSpaceDecrease_Click;
            // 
            // horizSpaceConcatenate
            // 
            horizSpaceConcatenate.Image = SolroFen.Designer.PageDesigner.Properties.Resources.horizSpaceConcatenate;
            horizSpaceConcatenate.Name = "horizSpaceConcatenate";
            horizSpaceConcatenate.Size = new System.Drawing.Size(134, 22);
            horizSpaceConcatenate.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueHorizontalSpacingConcatenate);
            horizSpaceConcatenate.Click += horizSpaceConcatenate_Click;
            // 
            // vertikalSpacingMenuItem
            // 
            vertikalSpacingMenuItem.DropDownItems.AddRange(new ToolStripItem[] { vertSpaceMakeEqual, vertSpaceIncrease, vertSpaceDecrease, vertSpaceConcatenate });
            vertikalSpacingMenuItem.Name = "vertikalSpacingMenuItem";
            vertikalSpacingMenuItem.Size = new System.Drawing.Size(199, 22);
            vertikalSpacingMenuItem.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueVertikalSpacingMenuItem);
            // 
            // vertSpaceMakeEqual
            // 
            vertSpaceMakeEqual.Image = SolroFen.Designer.PageDesigner.Properties.Resources.vertSpaceMakeEqual;
            vertSpaceMakeEqual.Name = "vertSpaceMakeEqual";
            vertSpaceMakeEqual.Size = new System.Drawing.Size(152, 22);
            vertSpaceMakeEqual.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueVertikalSpacingMakeEqual);
            vertSpaceMakeEqual.Click += vertSpaceMakeEqual_Click;
            // 
            // vertSpaceIncrease
            // 
            vertSpaceIncrease.Image = SolroFen.Designer.PageDesigner.Properties.Resources.vertSpaceIncrease;
            vertSpaceIncrease.Name = "vertSpaceIncrease";
            vertSpaceIncrease.Size = new System.Drawing.Size(152, 22);
            vertSpaceIncrease.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueVertikalSpacingIncrease);
            vertSpaceIncrease.Click += vertSpaceIncrease_Click;
            // 
            // vertSpaceDecrease
            // 
            vertSpaceDecrease.Image = SolroFen.Designer.PageDesigner.Properties.Resources.vertSpaceDecrease;
            vertSpaceDecrease.Name = "vertSpaceDecrease";
            vertSpaceDecrease.Size = new System.Drawing.Size(152, 22);
            vertSpaceDecrease.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueVertikalSpacingDecrease);
            vertSpaceDecrease.Click += vertSpaceDecrease_Click;
            // 
            // vertSpaceConcatenate
            // 
            vertSpaceConcatenate.Image = SolroFen.Designer.PageDesigner.Properties.Resources.vertSpaceConcatenate;
            vertSpaceConcatenate.Name = "vertSpaceConcatenate";
            vertSpaceConcatenate.Size = new System.Drawing.Size(152, 22);
            vertSpaceConcatenate.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueVertikalSpacingConcatenate);
            vertSpaceConcatenate.Click += vertSpaceConcatenate_Click;
            // 
            // separatorSpacingCenter
            // 
            separatorSpacingCenter.Name = "separatorSpacingCenter";
            separatorSpacingCenter.Size = new System.Drawing.Size(196, 6);
            // 
            // centerInFormMenuItem
            // 
            centerInFormMenuItem.DropDownItems.AddRange(new ToolStripItem[] { centerHorizontally, centerVertically });
            centerInFormMenuItem.Name = "centerInFormMenuItem";
            centerInFormMenuItem.Size = new System.Drawing.Size(199, 22);
            centerInFormMenuItem.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueCenterInFormMenuItem);
            // 
            // centerHorizontally
            // 
            centerHorizontally.Image = SolroFen.Designer.PageDesigner.Properties.Resources.centerHorizontally;
            centerHorizontally.Name = "centerHorizontally";
            centerHorizontally.Size = new System.Drawing.Size(129, 22);
            centerHorizontally.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueCenterHorizontally);
            centerHorizontally.Click += centerHorizontally_Click;
            // 
            // centerVertically
            // 
            centerVertically.Image = SolroFen.Designer.PageDesigner.Properties.Resources.centerVertically;
            centerVertically.Name = "centerVertically";
            centerVertically.Size = new System.Drawing.Size(129, 22);
            centerVertically.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueCenterVertycally);
            centerVertically.Click += centerVertically_Click;
            // 
            // separatorCenterOrder
            // 
            separatorCenterOrder.Name = "separatorCenterOrder";
            separatorCenterOrder.Size = new System.Drawing.Size(196, 6);
            // 
            // orderMenuItem
            // 
            orderMenuItem.DropDownItems.AddRange(new ToolStripItem[] { bringToFront, sendToBack, tabOrder });
            orderMenuItem.Name = "orderMenuItem";
            orderMenuItem.Size = new System.Drawing.Size(199, 22);
            orderMenuItem.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueOrderMenuItem);
            // 
            // bringToFront
            // 
            bringToFront.Image = SolroFen.Designer.PageDesigner.Properties.Resources.brintToFront;
            bringToFront.Name = "bringToFront";
            bringToFront.Size = new System.Drawing.Size(185, 22);
            bringToFront.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueBringToFront);
            bringToFront.Click += bringToFront_Click;
            // 
            // sendToBack
            // 
            sendToBack.Image = SolroFen.Designer.PageDesigner.Properties.Resources.sendToBack;
            sendToBack.Name = "sendToBack";
            sendToBack.Size = new System.Drawing.Size(185, 22);
            sendToBack.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueSendToBack);
            sendToBack.Click += sendToBack_Click;
            // 
            // tabOrder
            // 
            tabOrder.Image = SolroFen.Designer.PageDesigner.Properties.Resources.tabOrder;
            tabOrder.Name = "tabOrder";
            tabOrder.Size = new System.Drawing.Size(185, 22);
            tabOrder.Text = Locale.GetTranslation(SolroFen.Designer.PageDesigner.Properties.Resources.ContextMenueTabOrder);
            tabOrder.Click += tabOrder_Click;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.BackColor = System.Drawing.SystemColors.Control;
            toolStripSeparator.Name = "toolStripSeparator";
            toolStripSeparator.Size = new System.Drawing.Size(171, 6);
        }

        #region Event handlers

        #region Edit

        /// <summary>
        /// Redefine is the only entry whose ID comes from MenuCommandService.CustomCommands instead
        /// of StandardCommands. What it does depends entirely on the handler registered for that
        /// ID.
        /// </summary>
        private void redefine_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(MenuCommandService.CustomCommands.Redefine);
        }

        #endregion

        #region Align

        /// <summary>
        /// Like every handler in this class, it ignores sender and event arguments and forwards
        /// exactly one command ID.
        /// </summary>
        private void alignLeft_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.AlignLeft);
        }

        /// <summary>
        /// The Center caption maps to AlignVerticalCenters, while Middle below maps to
        /// AlignHorizontalCenters. Keep this pairing if captions or IDs are edited.
        /// </summary>
        private void alignCenter_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.AlignVerticalCenters);
        }

        private void alignRight_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.AlignRight);
        }

        private void alignTop_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.AlignTop);
        }

        private void alignMiddle_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.AlignHorizontalCenters);
        }

        /// <summary>
        /// Subscribed to the alignBottom item despite the shortened handler name.
        /// </summary>
        private void alignBotto_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.AlignBottom);
        }

        private void alignToGrid_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.AlignToGrid);
        }

        #endregion

        #region MakeSameSize

        /// <summary>
        /// Same-size commands. The menu passes no reference control, so the service's handler
        /// decides which control's size the others take.
        /// </summary>
        private void sizeToControlWidth_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.SizeToControlWidth);
        }

        private void sizeToControlHeight_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.SizeToControlHeight);
        }

        private void sizeToControl_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.SizeToControl);
        }

        /// <summary>
        /// Subscribed to the sizeToGrid item. The capital S in this handler's name differs from the
        /// field name, so searches must match it as written.
        /// </summary>
        private void SizeToGrid_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.SizeToGrid);
        }

        #endregion

        #region HorizontalSpacing

        /// <summary>
        /// Horizontal spacing commands, mirrored by the vertical group below with the VertSpace IDs
        /// in the same order: equal, increase, decrease, concatenate.
        /// </summary>
        private void horizSpaceMakeEqual_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.HorizSpaceMakeEqual);
        }

        private void horizSpaceIncrease_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.HorizSpaceIncrease);
        }

        private void horizSpaceDecrease_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.HorizSpaceDecrease);
        }

        private void horizSpaceConcatenate_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.HorizSpaceConcatenate);
        }

        #endregion
        #region VertikalSpacing

        private void vertSpaceMakeEqual_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.VertSpaceMakeEqual);
        }

        private void vertSpaceIncrease_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.VertSpaceIncrease);
        }

        private void vertSpaceDecrease_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.VertSpaceDecrease);
        }

        private void vertSpaceConcatenate_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.VertSpaceConcatenate);
        }
        #endregion

        #region CenterInForm

        /// <summary>
        /// Centering in the form is split into two independent commands, one per axis.
        /// </summary>
        private void centerHorizontally_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.CenterHorizontally);
        }

        private void centerVertically_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.CenterVertically);
        }

        #endregion

        #region Order

        /// <summary>
        /// Z-order and tab-order commands from the Order submenu.
        /// </summary>
        private void bringToFront_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.BringToFront);
        }

        private void sendToBack_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.SendToBack);
        }

        private void tabOrder_Click(object sender, EventArgs e)
        {
            // TabOrder is forwarded like the others. Whether it toggles a mode or runs once
            // depends on the service.
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.TabOrder);
        }

        #endregion

        #region Edit
        /// <summary>
        /// Second Edit region: undo, redo, clipboard, delete and select-all handlers. They are
        /// wired to items in the same Edit submenu as redefine above.
        /// </summary>
        private void undo_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.Undo);
        }

        private void redo_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.Redo);
        }

        private void cut_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.Cut);
        }

        private void copy_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.Copy);
        }

        private void paste_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.Paste);
        }

        private void delete_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.Delete);
        }

        private void selectAll_Click(object sender, EventArgs e)
        {
            _menuCommandService.GlobalInvoke(System.ComponentModel.Design.StandardCommands.SelectAll);
        }

        #endregion

        #endregion

        #region Elements

        /// <summary>
        /// Item fields assigned only in InitializeComponent. The separators carry no behaviour and
        /// only split the menu into groups.
        /// </summary>
        private ToolStripMenuItem alignMenuItem;
        private ToolStripMenuItem alignLeft;
        private ToolStripMenuItem makeSameSizeMenuItem;
        private ToolStripMenuItem horizontalSpacingMenuItem;
        private ToolStripMenuItem vertikalSpacingMenuItem;
        private ToolStripMenuItem centerInFormMenuItem;
        private ToolStripMenuItem orderMenuItem;
        private ToolStripMenuItem alignCenter;
        private ToolStripMenuItem alignRight;
        private ToolStripMenuItem alignTop;
        private ToolStripMenuItem alignMiddle;
        private ToolStripMenuItem alignBottom;
        private ToolStripMenuItem sizeToControlWidth;
        private ToolStripMenuItem sizeToControlHeight;
        private ToolStripMenuItem sizeToControl;
        private ToolStripMenuItem sizeToGrid;
        private ToolStripMenuItem alignToGrid;
        private ToolStripMenuItem horizSpaceMakeEqual;
        private ToolStripMenuItem horizSpaceIncrease;
        private ToolStripMenuItem horizSpaceDecrease;
        private ToolStripMenuItem horizSpaceConcatenate;
        private ToolStripMenuItem vertSpaceMakeEqual;
        private ToolStripMenuItem vertSpaceIncrease;
        private ToolStripMenuItem vertSpaceDecrease;
        private ToolStripMenuItem vertSpaceConcatenate;
        private ToolStripMenuItem centerHorizontally;
        private ToolStripMenuItem centerVertically;
        private ToolStripMenuItem bringToFront;
        private ToolStripMenuItem sendToBack;
        private ToolStripMenuItem tabOrder;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem cut;
        private ToolStripMenuItem copy;
        private ToolStripMenuItem paste;
        private ToolStripMenuItem delete;
        private ToolStripMenuItem redefine;
        private ToolStripMenuItem undo;
        private ToolStripMenuItem redo;
        private ToolStripMenuItem selectAll;
        private ToolStripSeparator separatorSameSizeSpacing;
        private ToolStripSeparator separatorSpacingCenter;
        private ToolStripSeparator separatorCenterOrder;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripSeparator separatorAlign1;
        private ToolStripSeparator separatorAlign2;
        private ToolStripSeparator separatorEditAlign;
        private ToolStripSeparator separatorEdit1;
        private ToolStripSeparator separatorEdit2;
        private ToolStripSeparator separatorEdit3;

        #endregion
    }
}
