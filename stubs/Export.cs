// Stand-in for the report library that the site imports: the Word and Excel exports, which write a
// report's texts as .docx (a paragraph a text) and .xlsx (a row a text) through DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Spreadsheet = DocumentFormat.OpenXml.Spreadsheet;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;

namespace GrapeCity.ActiveReports.Export
{
    /// <summary>
    /// Writes texts as Office Open XML files.
    /// </summary>
    internal static class OpenXmlWriter
    {
        /// <summary>
        /// Writes a .docx with a paragraph for each text.
        /// </summary>
        internal static void WriteDocument(IEnumerable<string> texts, System.IO.Stream stream)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Create(stream, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                document.AddMainDocumentPart().Document = new Wordprocessing.Document(new Wordprocessing.Body(
                    texts.Select(text => new Wordprocessing.Paragraph(new Wordprocessing.Run(new Wordprocessing.Text(text))))));
            }
        }

        /// <summary>
        /// Writes an .xlsx with one sheet and a row for each text.
        /// </summary>
        internal static void WriteWorkbook(IEnumerable<string> texts, System.IO.Stream stream)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(stream, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Spreadsheet.Worksheet(new Spreadsheet.SheetData(
                    texts.Select(text => new Spreadsheet.Row(new Spreadsheet.Cell { DataType = Spreadsheet.CellValues.InlineString, InlineString = new Spreadsheet.InlineString(new Spreadsheet.Text(text)) }))));
                workbookPart.Workbook = new Spreadsheet.Workbook(new Spreadsheet.Sheets(
                    new Spreadsheet.Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "Sheet1" }));
            }
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Word.Page
{
    /// <summary>
    /// The Word file formats.
    /// </summary>
    public enum FileFormat
    {
        /// <summary>
        /// Office Open XML, .docx.
        /// </summary>
        OOXML
    }

    /// <summary>
    /// Settings of the Word rendering extension.
    /// </summary>
    public class Settings : GrapeCity.ActiveReports.Extensibility.Rendering.ISettings
    {
        /// <summary>
        /// The format to write.
        /// </summary>
        public FileFormat FileFormat { get; set; }

        /// <summary>
        /// The settings as name and value pairs.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection GetSettings()
        {
            return new System.Collections.Specialized.NameValueCollection { { "FileFormat", FileFormat.ToString() } };
        }
    }

    /// <summary>
    /// Writes a page report as a .docx.
    /// </summary>
    public class WordRenderingExtension : GrapeCity.ActiveReports.Extensibility.Rendering.IRenderingExtension
    {
        /// <summary>
        /// Writes the content into the provider's primary stream.
        /// </summary>
        public void Render(GrapeCity.ActiveReports.Document.PageDocument document, GrapeCity.ActiveReports.Rendering.IO.StreamProvider streams, System.Collections.Specialized.NameValueCollection settings)
        {
            using (System.IO.Stream stream = streams.CreatePrimaryStream(".docx"))
            {
                GrapeCity.ActiveReports.Export.OpenXmlWriter.WriteDocument(document.Texts, stream);
            }
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Excel.Page
{
    /// <summary>
    /// The Excel file formats of the page report export.
    /// </summary>
    public enum FileFormat
    {
        /// <summary>
        /// Office Open XML, .xlsx.
        /// </summary>
        Xlsx
    }

    /// <summary>
    /// Settings of the Excel rendering extension.
    /// </summary>
    public class ExcelRenderingExtensionSettings : GrapeCity.ActiveReports.Extensibility.Rendering.ISettings
    {
        /// <summary>
        /// The format to write.
        /// </summary>
        public FileFormat FileFormat { get; set; }

        /// <summary>
        /// The settings as name and value pairs.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection GetSettings()
        {
            return new System.Collections.Specialized.NameValueCollection { { "FileFormat", FileFormat.ToString() } };
        }
    }

    /// <summary>
    /// Writes a page report as an .xlsx.
    /// </summary>
    public class ExcelRenderingExtension : GrapeCity.ActiveReports.Extensibility.Rendering.IRenderingExtension
    {
        /// <summary>
        /// Writes the content into the provider's primary stream.
        /// </summary>
        public void Render(GrapeCity.ActiveReports.Document.PageDocument document, GrapeCity.ActiveReports.Rendering.IO.StreamProvider streams, System.Collections.Specialized.NameValueCollection settings)
        {
            using (System.IO.Stream stream = streams.CreatePrimaryStream(".xlsx"))
            {
                GrapeCity.ActiveReports.Export.OpenXmlWriter.WriteWorkbook(document.Texts, stream);
            }
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Excel.Section
{
    /// <summary>
    /// The Excel file formats of the section report export.
    /// </summary>
    public enum FileFormat
    {
        /// <summary>
        /// Office Open XML, .xlsx.
        /// </summary>
        Xlsx
    }

    /// <summary>
    /// Writes a section report as an Excel workbook.
    /// </summary>
    public class XlsExport
    {
        /// <summary>
        /// The format to write.
        /// </summary>
        public FileFormat FileFormat { get; set; }

        /// <summary>
        /// Writes the content into the stream.
        /// </summary>
        public void Export(GrapeCity.ActiveReports.Document.SectionDocument document, System.IO.Stream stream)
        {
            GrapeCity.ActiveReports.Export.OpenXmlWriter.WriteWorkbook(document.Texts, stream);
        }
    }
}
