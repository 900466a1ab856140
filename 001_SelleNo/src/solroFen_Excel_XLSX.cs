/*
 * Builds a one-sheet .xlsx workbook package with the Open XML SDK. CreatePackage opens a new
 * SpreadsheetDocument at the given path and first calls InsertContent, which fills the in-memory
 * StringTable, Columns and Rows. It then calls CreateParts, which adds each package part under a
 * fixed relationship id and generates its XML. The shared string table is built from StringTable
 * during CreateParts, so InsertContent must run first. CreateParts also stores the package and the
 * shared string part in the two fields below.
 */
namespace SelleNo
{
    #region Usings
    using System.IO;
    using System.IO.Packaging;
    using System.Security.Cryptography;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    #endregion

    public partial class solroFen_Excel_XLSX
    {

        #region Instance-Variables
        
        /// <summary>
        /// Assigned at the start of CreateParts, so it is null before then. It still refers to the
        /// package after the using block in CreatePackage has disposed that package.
        /// </summary>
        private SpreadsheetDocument _Document;

        /// <summary>
        /// Assigned in CreateParts right after the workbook part is created, and is null before
        /// that.
        /// </summary>
        private SharedStringTablePart _SharedStringTablePart1;

        #endregion
        
        /// <summary>
        /// Creates example contnet entries
        /// </summary>
        protected virtual void InsertContent()
        {
            //add items for the string table
            this.StringTable.Add("text");

            //create the columns
            SolroFen_ExcelColumn column;
            // The same local variable is reused for both columns, so each new instance must be
            // added to Columns before the variable is overwritten.
            column = new SolroFen_ExcelColumn();
            column.Width = 100;
            this.Columns.Add(column);

            column = new SolroFen_ExcelColumn();
            column.Width = 100;
            this.Columns.Add(column);
            
            //make cells
            SolroFen_ExcelRow row;
            SolroFen_ExcelCell cell;

            row = new SolroFen_ExcelRow();
            SolroFen_ExcelRow row1 = new SolroFen_ExcelRow();
            // Each cell instance is added to both row and row1, so both rows hold the same four
            // cell objects, and changing a cell through one row shows in the other. CellReference
            // is given only a column letter here.
            cell = new SolroFen_ExcelCell();
            cell.CellValue = "text";
            cell.CellReference = "A";
            row.Cells.Add(cell);
            row1.Cells.Add(cell);

            cell = new SolroFen_ExcelCell();
            cell.CellValue = "text";
            cell.CellReference = "B";
            row.Cells.Add(cell);
            row1.Cells.Add(cell);

            cell = new SolroFen_ExcelCell();
            cell.CellValue = "text";
            cell.CellReference = "C";
            row.Cells.Add(cell);
            row1.Cells.Add(cell);

            cell = new SolroFen_ExcelCell();
            cell.CellValue = "text";
            cell.CellReference = "D";
            row.Cells.Add(cell);
            row1.Cells.Add(cell);
            
            this.Rows.Add(row);
            this.Rows.Add(row1);

        }

        /// <summary>
        /// Creates an SpreadsheetDocument.
        /// </summary>
        /// <param name="filePath">it is the path with file name where the SpreadsheetDocument to be stored.</param>
        public void CreatePackage(string filePath)
        {
            // Disposing the package at the end of the using block saves all generated parts to
            // filePath and closes the file.
            using (SpreadsheetDocument package = SpreadsheetDocument.Create(filePath, SpreadsheetDocumentType.Workbook))
            {
                // This must come before CreateParts, because GenerateSharedStringTablePart1Content
                // reads StringTable while the parts are being created.
                InsertContent();

                CreateParts(package);
            }
        }


        // Adds child parts and generates content of the specified part.
        private void CreateParts(SpreadsheetDocument document)
        {
            _Document = document;

            // "rId3" here and "rId3" on the workbook styles part do not clash, because
            // relationship ids are scoped to the part that owns them: the package here, the
            // workbook part below.
            ExtendedFilePropertiesPart extendedFilePropertiesPart1 = document.AddNewPart<ExtendedFilePropertiesPart>("rId3");
            GenerateExtendedFilePropertiesPart1Content(extendedFilePropertiesPart1);

            WorkbookPart workbookPart1 = document.AddWorkbookPart();
            // The shared string table is generated before the workbook content, from whatever
            // InsertContent put into StringTable.
            _SharedStringTablePart1 = workbookPart1.AddNewPart<SharedStringTablePart>("rId4");
            GenerateSharedStringTablePart1Content(_SharedStringTablePart1);
            GenerateWorkbookPart1Content(workbookPart1);

            WorkbookStylesPart workbookStylesPart1 = workbookPart1.AddNewPart<WorkbookStylesPart>("rId3");
            GenerateWorkbookStylesPart1Content(workbookStylesPart1);

            ThemePart themePart1 = workbookPart1.AddNewPart<ThemePart>("rId2");
            GenerateThemePart1Content(themePart1);

            // "rId1" must match the Sheet Id written in GenerateWorkbookPart1Content. If one
            // changes without the other, the workbook's sheet entry no longer resolves to this
            // worksheet part.
            WorksheetPart worksheetPart1 = workbookPart1.AddNewPart<WorksheetPart>("rId1");
            GenerateWorksheetPart1Content(worksheetPart1);
            
            SetPackageProperties(document);
        }

        // Generates content of extendedFilePropertiesPart1.
        private void GenerateExtendedFilePropertiesPart1Content(ExtendedFilePropertiesPart extendedFilePropertiesPart1)
        {
            // Builds the app-level properties. HeadingPairs and TitlesOfParts describe the sheets
            // together, so they must change together if a sheet is added.
            DocumentFormat.OpenXml.ExtendedProperties.Properties properties1 = new DocumentFormat.OpenXml.ExtendedProperties.Properties();
            properties1.AddNamespaceDeclaration("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
            DocumentFormat.OpenXml.ExtendedProperties.TotalTime totalTime1 = new DocumentFormat.OpenXml.ExtendedProperties.TotalTime();
            totalTime1.Text = "0";
            DocumentFormat.OpenXml.ExtendedProperties.Application application1 = new DocumentFormat.OpenXml.ExtendedProperties.Application();
            application1.Text = "Microsoft Excel";
            DocumentFormat.OpenXml.ExtendedProperties.DocumentSecurity documentSecurity1 = new DocumentFormat.OpenXml.ExtendedProperties.DocumentSecurity();
            documentSecurity1.Text = "0";
            DocumentFormat.OpenXml.ExtendedProperties.ScaleCrop scaleCrop1 = new DocumentFormat.OpenXml.ExtendedProperties.ScaleCrop();
            scaleCrop1.Text = "false";

            DocumentFormat.OpenXml.ExtendedProperties.HeadingPairs headingPairs1 = new DocumentFormat.OpenXml.ExtendedProperties.HeadingPairs();

            // Size must equal the number of appended variants. Here that is 2: the heading label
            // and its count.
            DocumentFormat.OpenXml.VariantTypes.VTVector vTVector1 = new DocumentFormat.OpenXml.VariantTypes.VTVector() { BaseType = DocumentFormat.OpenXml.VariantTypes.VectorBaseValues.Variant, Size = (UInt32Value)2U };

            DocumentFormat.OpenXml.VariantTypes.Variant variant1 = new DocumentFormat.OpenXml.VariantTypes.Variant();
            DocumentFormat.OpenXml.VariantTypes.VTLPSTR vTLPSTR1 = new DocumentFormat.OpenXml.VariantTypes.VTLPSTR();
            vTLPSTR1.Text = "Arbeitsblätter";

            variant1.Append(vTLPSTR1);

            DocumentFormat.OpenXml.VariantTypes.Variant variant2 = new DocumentFormat.OpenXml.VariantTypes.Variant();
            DocumentFormat.OpenXml.VariantTypes.VTInt32 vTInt321 = new DocumentFormat.OpenXml.VariantTypes.VTInt32();
            // This count of 1 says how many entries of TitlesOfParts fall under the heading. It
            // must equal the Size of vTVector2 and the number of sheet names appended there.
            vTInt321.Text = "1";

            variant2.Append(vTInt321);

            vTVector1.Append(variant1);
            vTVector1.Append(variant2);

            headingPairs1.Append(vTVector1);

            DocumentFormat.OpenXml.ExtendedProperties.TitlesOfParts titlesOfParts1 = new DocumentFormat.OpenXml.ExtendedProperties.TitlesOfParts();

            DocumentFormat.OpenXml.VariantTypes.VTVector vTVector2 = new DocumentFormat.OpenXml.VariantTypes.VTVector() { BaseType = DocumentFormat.OpenXml.VariantTypes.VectorBaseValues.Lpstr, Size = (UInt32Value)1U };
            DocumentFormat.OpenXml.VariantTypes.VTLPSTR vTLPSTR2 = new DocumentFormat.OpenXml.VariantTypes.VTLPSTR();
            // Matches the Sheet Name in the workbook part, so the name shown in the file
            // properties and the sheet tab agree.
            vTLPSTR2.Text = "mySheet";

            vTVector2.Append(vTLPSTR2);

            titlesOfParts1.Append(vTVector2);
            DocumentFormat.OpenXml.ExtendedProperties.LinksUpToDate linksUpToDate1 = new DocumentFormat.OpenXml.ExtendedProperties.LinksUpToDate();
            linksUpToDate1.Text = "false";
            DocumentFormat.OpenXml.ExtendedProperties.SharedDocument sharedDocument1 = new DocumentFormat.OpenXml.ExtendedProperties.SharedDocument();
            sharedDocument1.Text = "false";
            DocumentFormat.OpenXml.ExtendedProperties.HyperlinksChanged hyperlinksChanged1 = new DocumentFormat.OpenXml.ExtendedProperties.HyperlinksChanged();
            hyperlinksChanged1.Text = "false";
            DocumentFormat.OpenXml.ExtendedProperties.ApplicationVersion applicationVersion1 = new DocumentFormat.OpenXml.ExtendedProperties.ApplicationVersion();
            applicationVersion1.Text = "12.0000";

            properties1.Append(totalTime1);
            properties1.Append(application1);
            properties1.Append(documentSecurity1);
            properties1.Append(scaleCrop1);
            properties1.Append(headingPairs1);
            properties1.Append(titlesOfParts1);
            properties1.Append(linksUpToDate1);
            properties1.Append(sharedDocument1);
            properties1.Append(hyperlinksChanged1);
            properties1.Append(applicationVersion1);

            extendedFilePropertiesPart1.Properties = properties1;
        }

        // Generates content of sharedStringTablePart1.
        private void GenerateSharedStringTablePart1Content(SharedStringTablePart sharedStringTablePart1)
        {
            SharedStringTable sharedStringTable1 = new SharedStringTable();

            // Writes one SharedStringItem per StringTable entry, in list order. In SpreadsheetML a
            // shared-string cell points to an item by its zero-based position, so "text" here is
            // item 0. If StringTable is empty, an empty table element is written.
            foreach (string str in this.StringTable)
            {
                SharedStringItem sSI = new SharedStringItem();
                Text text = new Text();
                text.Text = str;

                sSI.Append(text);
                sharedStringTable1.Append(sSI);
            }
            // Assigning the root element attaches the generated table to the part, and the part is
            // saved with the package.
            sharedStringTablePart1.SharedStringTable = sharedStringTable1;
        }

        // Generates content of workbookPart1.
        private void GenerateWorkbookPart1Content(WorkbookPart workbookPart1)
        {
            Workbook workbook1 = new Workbook();
            workbook1.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            FileVersion fileVersion1 = new FileVersion() { ApplicationName = "xl", LastEdited = "4", LowestEdited = "4", BuildVersion = "4507" };
            WorkbookProperties workbookProperties1 = new WorkbookProperties() { DefaultThemeVersion = (UInt32Value)124226U };

            BookViews bookViews1 = new BookViews();
            WorkbookView workbookView1 = new WorkbookView() { XWindow = 390, YWindow = 510, WindowWidth = (UInt32Value)27015U, WindowHeight = (UInt32Value)10170U };

            bookViews1.Append(workbookView1);

            Sheets sheets1 = new Sheets();
            // SheetId must be unique among the workbook's sheets. Id is the relationship id of the
            // worksheet part added in CreateParts, and Name must match the title in the extended
            // properties.
            Sheet sheet1 = new Sheet() { Name = "mySheet", SheetId = (UInt32Value)1U, Id = "rId1" };

            sheets1.Append(sheet1);
            CalculationProperties calculationProperties1 = new CalculationProperties() { CalculationId = (UInt32Value)125725U };

            // SpreadsheetML fixes the order of these workbook children: file version, properties,
            // views, sheets, then calculation properties. Append writes them in call order, so
            // reordering these calls yields a workbook that fails schema validation.
            workbook1.Append(fileVersion1);
            workbook1.Append(workbookProperties1);
            workbook1.Append(bookViews1);
            workbook1.Append(sheets1);
            workbook1.Append(calculationProperties1);

            workbookPart1.Workbook = workbook1;
        }
    }
}
