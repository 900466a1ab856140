using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

using TXManaged.Properties;

using RibbonLib.Interop;
using TXTextControl;
using RibbonLib;
using RibbonLib.Controls;
using RibbonLib.Controls.Events;

namespace TXManaged
{
        public partial class FormMain : Form
        {
                private List<RibbonButton> _btnsGallerySaveAs;

                private List<RibbonButton> _btnsGalleryPrint;

                private List<RibbonButton> _btnsGalleryLoadTemplate;

                private bool _bActivateLeftToRight;

                private List<int> _customColors = new List<int>();

                private List<RibbonButton> _btnsGlryShapeFillColor = new List<RibbonButton>();

                private List<RibbonButton> _btnsGlryShapeOutlColor = new List<RibbonButton>();

                private List<RibbonButton> _btnsGlryShapeStyles = new List<RibbonButton>();

                private List<RibbonButton> _btnsGalleryShapes = new List<RibbonButton>();

                private List<RibbonButton> _btnsGalleryBreaks = new List<RibbonButton>();

                public static event DelegateEvtTranslateDialog EvtTranslateDialog;

                static FormMain()
                {
                        FormMain.EvtTranslateDialog = null;
                        FormMain.ShapeColorPalette = new uint[]
                        {
                                4278190080u, 4288230144u, 4281545472u, 4278203136u, 4278203238u,
                                4278190208u, 4281545625u, 4281545523u, 4286578688u, 4294927872u,
                                4286611456u, 4278222848u, 4278222976u, 4278190335u, 4284901017u,
                                4286611584u, 4294901760u, 4294940928u, 4288269312u, 4281571686u,
                                4281584844u, 4281558783u, 4286578816u, 4288256409u, 4294902015u,
                                4294953984u, 4294967040u, 4278255360u, 4278255615u, 4278242559u,
                                4288230246u, 4290822336u, 4294941132u, 4294954137u, 4294967193u,
                                4291624908u, 4291624959u, 4288269567u, 4291598847u, uint.MaxValue
                        };
                        FormMain.ShapeStyleColors = new uint[]
                        {
                                4278190080u, 4283400637u, 4290793549u, 4288396121u, 4286604450u,
                                4283149510u, 4294415942u, 4278190080u, 4281884042u, 4287379510u,
                                4285630783u, 4284237686u, 4281695633u, 4290145585u
                        };
                        FormMain.SymbolButtonText = new string[]
                        {
                                "™", "ß", "€", "£", "¥", "©", "®", "±", "≠", "≤",
                                "≥", "÷", "×", "∞", "µ", "α", "π", "Ω", "∑", "☺"
                        };
                }

                public int MaxContentLen
                {
                        get
                        {
                                return this._iMaxContentLen;
                        }
                        set
                        {
                                this._iMaxContentLen = value;
                        }
                }

                public static string GetTranslation(string sText)
                {
                        string result = sText;
                        if (FormMain.EvtTranslateDialog != null)
                        {
                                result = FormMain.EvtTranslateDialog(sText);
                        }
                        return result;
                }

                internal void UpdateSaveStatus()
                {
                        this._btnSave.Enabled = this._fileHandler.DocumentDirty;
                }

                private void SplitBtnGalleryPrint_ItemsSourceReady(object sender, EventArgs e)
                {
                        IUICollection itemsSource = this._spltBtnGlryPrint.ItemsSource;
                        itemsSource.Clear();
                        this._btnsGalleryPrint.Clear();
                        this.AddPrintGalleryItem(itemsSource, TXManaged.Properties.Resources.BTN_PRINT_PRINT, this.GetEmbeddedBitmap("Large_32bit.print"), FormMain.PrintButtonCommand.cmdBtnPrint);
                        this.AddPrintGalleryItem(itemsSource, TXManaged.Properties.Resources.BTN_PRINT_QUICK, this.GetEmbeddedBitmap("Large_32bit.printquick"), FormMain.PrintButtonCommand.cmdBtnPrintQuick);
                        this.AddPrintGalleryItem(itemsSource, TXManaged.Properties.Resources.BTN_PRINT_PREVIEW, this.GetEmbeddedBitmap("Large_32bit.printpreview"), FormMain.PrintButtonCommand.cmdBtnPrintPreview);
                }

                private void AddSaveAsGalleryItem(IUICollection itemsSource, string strLabel, Bitmap image, FormMain.SaveAsButtonCommand cmdID)
                {
                        this.AddGalleryItem(itemsSource, this._btnsGallerySaveAs, strLabel, new EventHandler<ExecuteEventArgs>(this.BtnsGallerySaveAs_ExecuteEvent), image, (uint)cmdID, 0u);
                }

                private void AddTemplatesGalleryItem(IUICollection itemsSource, string strLabel, Bitmap image, FormMain.LoadTemplateButtonCommand cmdID)
                {
                        this.AddGalleryItem(itemsSource, this._btnsGalleryLoadTemplate, strLabel, new EventHandler<ExecuteEventArgs>(this.BtnsGalleryLoadTemplate_ExecuteEvent), image, (uint)cmdID, 0u);
                }

                private void AddPrintGalleryItem(IUICollection itemsSource, string strLabel, Bitmap image, FormMain.PrintButtonCommand cmdID)
                {
                        this.AddGalleryItem(itemsSource, this._btnsGalleryPrint, strLabel, new EventHandler<ExecuteEventArgs>(this.BtnsGalleryPrint_ExecuteEvent), image, (uint)cmdID, 0u);
                }

                private void BtnsGalleryPrint_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        RibbonButton ribbonButton = sender as RibbonButton;
                        if (ribbonButton == null)
                        {
                                return;
                        }
                        FormMain.PrintButtonCommand commandId = (FormMain.PrintButtonCommand)ribbonButton.CommandID;
                        switch (commandId)
                        {
                                case FormMain.PrintButtonCommand.cmdBtnPrint:
                                {
                                        this.BtnPrint_ExecuteEvent(sender, e);
                                        return;
                                }
                                case FormMain.PrintButtonCommand.cmdBtnPrintQuick:
                                {
                                        PrintDocument value = new PrintDocument();
                                        value.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
                                        value.PrinterSettings = new PrinterSettings();
                                        value.PrinterSettings.FromPage = 1;
                                        value.PrinterSettings.ToPage = this._textControl.Pages;
                                        value.PrinterSettings.Copies = 1;
                                        value.PrinterSettings.Collate = true;
                                        this._textControl.Print(value);
                                        return;
                                }
                                case FormMain.PrintButtonCommand.cmdBtnPrintPreview:
                                {
                                        PrintDocument value2 = new PrintDocument();
                                        value2.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
                                        value2.DocumentName = this._fileHandler.PrintDocumentName;
                                        this._textControl.PrintPreview(value2);
                                        return;
                                }
                                default:
                                {
                                        return;
                                }
                        }
                }

                private void BtnNew_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        if (this._fileHandler.DocumentDirty && !this.FileSaveQuestion())
                        {
                                return;
                        }
                        this._ribbonMain.SetModes(new byte[1]);
                        this._textControl.ResetContents();
                        this.LoadBlankDocTemplate();
                        this.TextControl_Enter(sender, e);
                        this.FormattingStyleListChanged();
                }

                private void BtnOpen_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        if (this._fileHandler.DocumentDirty && !this.FileSaveQuestion())
                        {
                                return;
                        }
                        this._fileHandler.DocumentFileName = string.Empty;
                        this._fileHandler.FileOpen();
                }

                private void BtnSave_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        try
                        {
                                this._fileHandler.FileSave();
                        }
                        catch (Exception ex)
                        {
                                string text = "«i7.4.190»Fehler beim Speichern des Dokuments";
                                text = FormMain.GetTranslation(text);
                                MessageBox.Show(ex.Message, text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                }

                private void DrpDnGlryLoadTemplate_ItemsSourceReady(object sender, EventArgs e)
                {
                        IUICollection itemsSource = this._drpDnGlryLoadTemplate.ItemsSource;
                        itemsSource.Clear();
                        this._btnsGalleryLoadTemplate.Clear();
                        this.AddTemplatesGalleryItem(itemsSource, TXManaged.Properties.Resources.BTN_LOAD_TMPL_INVOICE, this.GetEmbeddedBitmap("Templates.templateinvoice"), FormMain.LoadTemplateButtonCommand.cmdBtnLoadTemplate_Invoice);
                        this.AddTemplatesGalleryItem(itemsSource, TXManaged.Properties.Resources.BTN_LOAD_TMPL_PACK_LST, this.GetEmbeddedBitmap("Templates.templatepackinglist"), FormMain.LoadTemplateButtonCommand.cmdBtnLoadTemplate_PackingList);
                        this.AddTemplatesGalleryItem(itemsSource, TXManaged.Properties.Resources.BTN_LOAD_TMPL_SHIP_LBL, this.GetEmbeddedBitmap("Templates.templateshippinglabel"), FormMain.LoadTemplateButtonCommand.cmdBtnLoadTemplate_ShippingLabel);
                }

                private void BtnPrint_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        foreach (HeaderFooter headerFooter in this._textControl.HeadersAndFooters)
                        {
                                headerFooter.Deactivate();
                        }
                        PrintDocument document = new PrintDocument();
                        document.DocumentName = this._fileHandler.PrintDocumentName;
                        document.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
                        PrintDialog printDialog = new PrintDialog();
                        printDialog.Document = document;
                        printDialog.AllowSomePages = true;
                        printDialog.AllowPrintToFile = true;
                        printDialog.PrinterSettings.FromPage = 1;
                        printDialog.PrinterSettings.ToPage = this._textControl.Pages;
                        DialogResult dialogResult = printDialog.ShowDialog();
                        if (dialogResult == DialogResult.OK)
                        {
                                this._textControl.Print(document);
                        }
                }

                private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
                {
                        Graphics graphics = e.Graphics;
                        graphics.TranslateTransform(200f, 200f);
                        graphics.RotateTransform((float)(e.PageSettings.Landscape ? 30 : 60));
                        using (Font font = new Font("Arial", 75f, FontStyle.Bold))
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, Color.Black)))
                        {
                                graphics.DrawString(this._rtfEditorOptions.sWatermark, font, brush, 0f, 0f);
                        }
                }

                private void BtnOptions_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        using (OptionsDialog optionsDialog = new OptionsDialog(this._textControl, ref this._rtfEditorOptions, ref this.EvtSelectStandardFontDialog))
                        {
                                optionsDialog.FileHandler = this._fileHandler;
                                optionsDialog.RightToLeft = this.RightToLeft;
                                if (optionsDialog.ShowDialog(this) == DialogResult.OK)
                                {
                                        this._rtfEditorOptions = optionsDialog.GetEditorOptions();
                                }
                        }
                }

                private void BtnRedo_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        this._textControl.Redo();
                }

                private void BtnUndo_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        this._textControl.Undo();
                }

                private void BtnsGalleryLoadTemplate_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        RibbonButton ribbonButton = sender as RibbonButton;
                        if (ribbonButton == null)
                        {
                                return;
                        }
                        FormMain.LoadTemplateButtonCommand commandId = (FormMain.LoadTemplateButtonCommand)ribbonButton.CommandID;
                        string location = Assembly.GetEntryAssembly().Location;
                        string directoryName = Path.GetDirectoryName(location);
                        string text = string.Empty;
                        switch (commandId)
                        {
                                case FormMain.LoadTemplateButtonCommand.cmdBtnLoadTemplate_Invoice:
                                {
                                        text = directoryName + "\\..\\invoice.docx";
                                        break;
                                }
                                case FormMain.LoadTemplateButtonCommand.cmdBtnLoadTemplate_ShippingLabel:
                                {
                                        text = directoryName + "\\..\\shippinglabel.docx";
                                        break;
                                }
                                case FormMain.LoadTemplateButtonCommand.cmdBtnLoadTemplate_PackingList:
                                {
                                        text = directoryName + "\\..\\packinglist.docx";
                                        break;
                                }
                        }
                        Process process = new Process();
                        process.StartInfo.FileName = location;
                        process.StartInfo.Arguments = "\"" + text + "\"";
                        process.Start();
                }

                private void InitRecentItems()
                {
                        this._recentItemsList = new List<RecentItemsPropertySet>();
                        this._ribbonRecentItems.RecentItems = this._recentItemsList;
                }

                private void CreateRibbonItems_ApplicationMenu()
                {
                        this._ribbonRecentItems = new RibbonRecentItems(this._ribbonMain, 5009u);
                        this._ribbonRecentItems.Keytip = FormMain.GetTranslation("«i7.4.0»Zuletzt verwendet");
                        this._btnExit = new RibbonButton(this._ribbonMain, 5007u);
                        this._btnExit.Label = FormMain.GetTranslation("«i7.4.0»Beenden");
                        this._spltBtnGlrySaveAs = new RibbonSplitButtonGallery(this._ribbonMain, 5004u);
                        this._spltBtnGlrySaveAs.Label = FormMain.GetTranslation("«i7.4.0»Speichern unter...");
                        this._spltBtnGlrySaveAs.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Dokument speichern unter...");
                        this._drpDnGlryLoadTemplate = new RibbonDropDownGallery(this._ribbonMain, 5012u);
                        this._drpDnGlryLoadTemplate.Label = FormMain.GetTranslation("«i7.4.0»Vorlage laden");
                        this._spltBtnGlryPrint = new RibbonSplitButtonGallery(this._ribbonMain, 5005u);
                        this._spltBtnGlryPrint.Label = FormMain.GetTranslation("«i7.4.0»Drucken");
                        this._spltBtnGlryPrint.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Dokument drucken");
                        this._btnNew = new RibbonButton(this._ribbonMain, 5001u);
                        this._btnNew.Label = FormMain.GetTranslation("«i7.4.0»Neu");
                        this._btnNew.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Neues Dokument");
                        this._btnOpen = new RibbonButton(this._ribbonMain, 5002u);
                        this._btnOpen.Label = FormMain.GetTranslation("«i7.4.0»Öffnen...");
                        this._btnOpen.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Dokument öffnen");
                        this._btnSave = new RibbonButton(this._ribbonMain, 5003u);
                        this._btnSave.Label = FormMain.GetTranslation("«i7.4.0»Speichern");
                        this._btnSave.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Dokument speichern");
                        this._btnOptions = new RibbonButton(this._ribbonMain, 5006u);
                        this._btnOptions.Label = FormMain.GetTranslation("«i7.4.0»Optionen...");
                        this._btnPrint = new RibbonButton(this._ribbonMain, 5008u);
                        this._btnPrint.Label = FormMain.GetTranslation("«i7.4.0»Drucken");
                        this._btnPrint.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Drucken");
                        this._btnUndo = new RibbonButton(this._ribbonMain, 5010u);
                        this._btnUndo.Label = FormMain.GetTranslation("«i7.4.0»Rückgängig");
                        this._btnUndo.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Rückgängig");
                        this._btnRedo = new RibbonButton(this._ribbonMain, 5011u);
                        this._btnRedo.Label = FormMain.GetTranslation("«i7.4.0»Wiederholen");
                        this._btnRedo.TooltipTitle = FormMain.GetTranslation("«i7.4.0»Wiederholen");
                }

                private void AttachRibbonEvents_ApplicationMenu()
                {
                        this._ribbonRecentItems.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.RecentItems_ExecuteEvent);
                        this._btnExit.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnExit_ExecuteEvent);
                        this._spltBtnGlrySaveAs.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.SplitBtnGallerySaveAs_ExecuteEvent);
                        this._spltBtnGlrySaveAs.ItemsSourceReady += new EventHandler<EventArgs>(this.BtnGlrySaveAs_ItemsSourceReady);
                        this._drpDnGlryLoadTemplate.ItemsSourceReady += new EventHandler<EventArgs>(this.DrpDnGlryLoadTemplate_ItemsSourceReady);
                        this._spltBtnGlryPrint.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.SpltBtnGlryPrint_ExecuteEvent);
                        this._spltBtnGlryPrint.ItemsSourceReady += new EventHandler<EventArgs>(this.SplitBtnGalleryPrint_ItemsSourceReady);
                        this._btnNew.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnNew_ExecuteEvent);
                        this._btnOpen.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnOpen_ExecuteEvent);
                        this._btnSave.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnSave_ExecuteEvent);
                        this._btnOptions.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnOptions_ExecuteEvent);
                        this._btnPrint.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnPrint_ExecuteEvent);
                        this._btnUndo.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnUndo_ExecuteEvent);
                        this._btnRedo.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnRedo_ExecuteEvent);
                }

#if BTNEXIT_OF_FORMMAIN_IS_BUILT_INSTEAD
                private void BtnExit_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        base.Close();
                }
#endif

                public FormMain()
                {
                        this._btnsGallerySaveAs = new List<RibbonButton>();
                        this._btnsGalleryPrint = new List<RibbonButton>();
                        this._btnsGalleryLoadTemplate = new List<RibbonButton>();
                        this._bActivateLeftToRight = true;
                        this.InitializeComponent();
                        base.SuspendLayout();
                        try
                        {
                                if (TXManaged.Properties.Settings.Default.FirstRun)
                                {
                                        TXManaged.Properties.Settings.Default.RightToLeft = ((CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft) ? RightToLeft.Yes : RightToLeft.No);
                                        TXManaged.Properties.Settings.Default.FirstRun = false;
                                        TXManaged.Properties.Settings.Default.Save();
                                }
                                this.RightToLeft = TXManaged.Properties.Settings.Default.RightToLeft;
                        }
                        catch (Exception)
                        {
                                this._bActivateLeftToRight = false;
                                this.RightToLeft = RightToLeft.No;
                        }
                        switch (this.RightToLeft)
                        {
                                case RightToLeft.No:
                                {
                                        this._rulerBarVert.Dock = DockStyle.Left;
                                        break;
                                }
                                case RightToLeft.Yes:
                                {
                                        this._rulerBarVert.Dock = DockStyle.Right;
                                        break;
                                }
                        }
                        base.ResumeLayout();
                        this._textControl.RulerBar = this._rulerBarHor;
                        this._textControl.StatusBar = this._statusBar;
                        this._textControl.VerticalRulerBar = this._rulerBarVert;
                        this._fileHandler = new FileHandler(this, this._textControl);
                        this._fileHandler.RibbonMain = this._ribbonMain;
                        this._fileDragDropHandler = new FileDragDropHandler();
                        this._txSpellHelper = new TxSpellHelper();
                }

                private void FormMain_Load(object sender, EventArgs e)
                {
                        base.Text = this.ProductName;
                        this.CreateRibbonItems();
                        this.AttachRibbonEvents();
                        this.InitRecentItems();
                        this.InitInputFormatDependentControls();
                        this.LoadAppSettings();
                        this.AttachTextControlEvents();
                        if (!this._bLoadFileOnCreate)
                        {
                                this.LoadBlankDocTemplate();
                        }
                        this.TextControl_FormattingStyleListChanged(this, null);
                        this._fileHandler.RecentFiles = this._recentItemsList;
                        if (this._textControl.EditMode == EditMode.ReadOnly)
                        {
                                this._fileHandler._bCtrlIsReadOnly = true;
                        }
                        else
                        {
                                this._fileHandler._bCtrlIsReadOnly = false;
                        }
                        this._fileHandler.InitRecentFiles();
                        this.UpdateZoomCheckBoxes();
                        this._tglBtnTblViewGridlines.BooleanValue = this._textControl.Tables.GridLines;
                        this._tglBtnShowTextFrameMarkerLines.BooleanValue = this._textControl.TextFrameMarkerLines;
                        this._tglBtnShowBookmarkMarkers.BooleanValue = this._textControl.DocumentTargetMarkers;
                        this._btnPgNumInsert.Enabled = (this._btnPageNum.Enabled = false);
                        this.SelectCurrentStyleItem();
                        switch (this.RightToLeft)
                        {
                                case RightToLeft.No:
                                {
                                        this._tglBtnFormLayout.BooleanValue = false;
                                        break;
                                }
                                case RightToLeft.Yes:
                                {
                                        this._tglBtnFormLayout.BooleanValue = true;
                                        break;
                                }
                        }
                        switch (this._textControl.Selection.ParagraphFormat.Direction)
                        {
                                case TXTextControl.Direction.LeftToRight:
                                {
                                        this._tglBtnsTextDir[0].BooleanValue = true;
                                        break;
                                }
                                case TXTextControl.Direction.RightToLeft:
                                {
                                        this._tglBtnsTextDir[1].BooleanValue = true;
                                        break;
                                }
                        }
                        if (this._bLoadFileOnCreate)
                        {
                                if (!this._fileHandler.FileOpen())
                                {
                                        return;
                                }
                                if (this._fileHandler.DocumentFileName != "")
                                {
                                        base.Text = this._fileHandler.PrintDocumentName;
                                }
                        }
                        if (this._csRtf != null)
                        {
                                this.TxSetContent(this._csRtf);
                        }
                        try
                        {
                                if (!this.HasTocParagraphStyles())
                                {
                                        string text;
                                        this._textControl.Save(out text, StringStreamType.RichTextFormat);
                                        this.LoadBlankDocTemplate();
                                        LoadSettings loadSettings = new LoadSettings();
                                        loadSettings.ApplicationFieldFormat = ApplicationFieldFormat.MSWord | ApplicationFieldFormat.Heiler | ApplicationFieldFormat.MSWordTXFormFields;
                                        loadSettings.DocumentBasePath = "";
                                        this._textControl.Append(text, StringStreamType.RichTextFormat, loadSettings, AppendSettings.UseFormatting);
                                        this.TextControl_Enter(sender, e);
                                }
                        }
                        catch (Exception)
                        {
                                string text2 = FormMain.GetTranslation("«i7.4.0»ParagraphStyles können nicht geladen werden. ");
                                if (text2.Equals(""))
                                {
                                        text2 = "Could not load ParagraphStyles.";
                                }
                                MessageBox.Show(text2, "Template", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        this.LoadPitPrivileges();
                        this.UpdateGUIState();
                        this._textControl.InputPosition = new InputPosition(0, TextFieldPosition.OutsideTextField);
                }

                private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
                {
                        if (this._iMaxContentLen > -1 && this._iMaxContentLen < this.TxGetContent().Length)
                        {
                                string text = "«i7.4.187p»Der Text mit %d Zeichen kann nicht gespeichert werden,\nda die speicherbare Größe von %d Zeichen überschritten wurde.\nIhre Änderungen gehen verloren.\nMöchten Sie den Editor dennoch beenden ?";
                                string text2 = "«i7.4.188»Achtung";
                                string text3 = FormMain.GetTranslation(text);
                                int iPos = text3.IndexOf("%d");
                                if (iPos >= 0)
                                {
                                        text3 = text3.Remove(iPos, 2).Insert(iPos, this.TxGetContent().Length.ToString());
                                }
                                iPos = text3.IndexOf("%d");
                                if (iPos >= 0)
                                {
                                        text3 = text3.Remove(iPos, 2).Insert(iPos, this._iMaxContentLen.ToString());
                                }
                                text2 = FormMain.GetTranslation(text2);
                                if (MessageBox.Show(text3, text2, MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                        e.Cancel = true;
                                        return;
                                }
                        }
                        this.SendContentOnClose();
                        this.SaveAppSettings();
                        this.CleanEvents();
                }

                protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
                {
                        switch (keyData)
                        {
                                case Keys.F | Keys.Shift | Keys.Alt:
                                case Keys.N | Keys.Shift | Keys.Alt:
                                case Keys.K | Keys.Shift | Keys.Alt:
                                case Keys.M | Keys.Shift | Keys.Alt:
                                {
                                        return true;
                                }
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                }

                private void BtnHelp_ExecuteEvent(object sender, ExecuteEventArgs e)
                {
                        this.About();
                }

                private void CreateRibbonItems()
                {
                        this._btnHelp = new RibbonHelpButton(this._ribbonMain, HelpButtonCommandID);
                        this._tabGroupTableTools = new RibbonTabGroup(this._ribbonMain, 6000u);
                        this._tabGroupTableTools.Label = FormMain.GetTranslation("«i7.4.0»Tabellentools");
                        this._tabGroupTableTools.TooltipDescription = string.Empty;
                        this._tabTableLayout = new RibbonTab(this._ribbonMain, 6001u);
                        this._tabTableLayout.Label = FormMain.GetTranslation("«i7.4.0»Tabellenlayout");
                        this._tabTableLayout.TooltipDescription = string.Empty;
                        this._tabGroupObjectTools = new RibbonTabGroup(this._ribbonMain, 9000u);
                        this._tabGroupObjectTools.Label = FormMain.GetTranslation("«i7.4.0»Objekttools");
                        this._tabGroupObjectTools.TooltipDescription = string.Empty;
                        this._tabObjectFormat = new RibbonTab(this._ribbonMain, 9001u);
                        this._tabObjectFormat.Label = FormMain.GetTranslation("«i7.4.0»Format");
                        this._tabObjectFormat.TooltipDescription = string.Empty;
                        this._tabGroupShapeTools = new RibbonTabGroup(this._ribbonMain, 10000u);
                        this._tabGroupShapeTools.Label = FormMain.GetTranslation("«i7.4.0»Zeichentools");
                        this._tabGroupShapeTools.TooltipDescription = string.Empty;
                        this._tabShapeTools = new RibbonTab(this._ribbonMain, 10001u);
                        this._tabShapeTools.Label = FormMain.GetTranslation("«i7.4.0»Format");
                        this._tabShapeTools.TooltipDescription = string.Empty;
                        this.CreateRibbonItems_ApplicationMenu();
                        this.CreateRibbonItems_TabHome();
                        this.CreateRibbonItems_TabInsert();
                        this.CreateRibbonItems_TabPageLayout();
                        this.CreateRibbonItems_TabView();
                        this.CreateRibbonItems_TabExtras();
                        this.CreateRibbonItems_TabGrpTableTools();
                        this.CreateRibbonItems_TabGrpObjectTools();
                        this.CreateRibbonItems_TabGrpShapeTools();
                }

                private void AttachRibbonEvents()
                {
                        this._btnHelp.ExecuteEvent += new EventHandler<ExecuteEventArgs>(this.BtnHelp_ExecuteEvent);
                        this.AttachRibbonEvents_ApplicationMenu();
                        this.AttachRibbonEvents_TabHome();
                        this.AttachRibbonEvents_TabInsert();
                        this.AttachRibbonEvents_TabPageLayout();
                        this.AttachRibbonEvents_TabView();
                        this.AttachRibbonEvents_TabExtras();
                        this.AttachRibbonEvents_TabGrpTableTools();
                        this.AttachRibbonEvents_TabGrpObjectTools();
                        this.AttachRibbonEvents_TabGrpShapeTools();
                }

                private void UpdateGUIState()
                {
                        this.UpdateCopyPaste();
                        this.UpdateUndoRedo();
                        this.UpdateViewCheckBoxes();
                        this.UpdateLinkButtons();
                        this.UpdateContextualTableTabGroup();
                        this._btnRemoveHeader.Enabled = this.HeaderExists();
                        this._btnRemoveFooter.Enabled = this.FooterExists();
                        if (this._textControl != null)
                        {
                                this._tglBtnDrawingMarkerLines.BooleanValue = this._textControl.DrawingMarkerLines;
                        }
                        switch (this._textControl.Selection.ParagraphFormat.Direction)
                        {
                                case TXTextControl.Direction.LeftToRight:
                                {
                                        this._tglBtnsTextDir[0].BooleanValue = true;
                                        this._tglBtnsTextDir[1].BooleanValue = false;
                                        return;
                                }
                                case TXTextControl.Direction.RightToLeft:
                                {
                                        this._tglBtnsTextDir[0].BooleanValue = false;
                                        this._tglBtnsTextDir[1].BooleanValue = true;
                                        return;
                                }
                                default:
                                {
                                        return;
                                }
                        }
                }

                private void UpdateLinkButtons()
                {
                        try
                        {
                                if (this._textControl.EditMode != EditMode.ReadOnly)
                                {
                                        this._btnInsertHyperlink.Enabled = this._textControl.HypertextLinks.CanAdd;
                                        this._btnEditHyperlink.Enabled = (this._textControl.HypertextLinks.GetItem() != null || this._textControl.DocumentLinks.GetItem() != null);
                                        this._btnEditBookmark.Enabled = (this._textControl.DocumentTargets.GetItem() != null);
                                }
                        }
                        catch
                        {
                        }
                }

                private void UntoggleToggleButtons(RibbonToggleButton[] buttons)
                {
                        this.UntoggleToggleButtons(buttons, (RibbonToggleButton)null);
                }

                private void UntoggleToggleButtons(RibbonToggleButton[] buttons, RibbonToggleButton exceptThisOne)
                {
                        this.UntoggleToggleButtons(buttons, new List<RibbonToggleButton>(new RibbonToggleButton[]
                        {
                                exceptThisOne
                        }));
                }

                private void UntoggleToggleButtons(RibbonToggleButton[] buttons, List<RibbonToggleButton> exceptThese)
                {
                        foreach (RibbonToggleButton ribbonToggleButton in buttons)
                        {
                                if (!exceptThese.Contains(ribbonToggleButton))
                                {
                                        ribbonToggleButton.BooleanValue = false;
                                }
                        }
                }

                private void UntoggleCheckboxes(RibbonCheckBox[] chk)
                {
                        this.UntoggleCheckboxes(chk, (RibbonCheckBox)null);
                }

                private void UntoggleCheckboxes(RibbonCheckBox[] checkBoxes, RibbonCheckBox exceptThisOne)
                {
                        this.UntoggleCheckboxes(checkBoxes, new List<RibbonCheckBox>(new RibbonCheckBox[]
                        {
                                exceptThisOne
                        }));
                }

                private void UntoggleCheckboxes(RibbonCheckBox[] checkBoxes, List<RibbonCheckBox> exceptThese)
                {
                        foreach (RibbonCheckBox ribbonCheckBox in checkBoxes)
                        {
                                if (!exceptThese.Contains(ribbonCheckBox))
                                {
                                        ribbonCheckBox.BooleanValue = false;
                                }
                        }
                }
        }
}
