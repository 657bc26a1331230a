/*
 * Shows and exports one of four reports picked from DropDownList1. Page_Load loads the RDL page
 * report into WebViewer1 on every request. ASP.NET raises button click events after Page_Load, so
 * a click handler's assignment replaces that default within the same request. Button1_Click only
 * swaps the viewer's report. Button2_Click exports the same selection: index 0 writes a Word file
 * to the server's disk and lets the page render as usual, while indexes 1 to 3 build an xlsx in
 * memory, send it as the response body and end the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Export.Excel.Page;
using GrapeCity.ActiveReports.Export.Excel.Section;
using GrapeCity.ActiveReports.Export.Word.Page;
using GrapeCity.ActiveReports.Extensibility.Rendering;
using GrapeCity.ActiveReports.Rendering.IO;

namespace WebViewerFlashviewer
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on the first load and on every postback, so each request starts with the RDL
        /// report; Server.MapPath resolves the relative path against the site.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // 选择Reports目录下的第一张报表，用PageReport，来显示在WebViewer中
            GrapeCity.ActiveReports.PageReport pageReport = new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(Server.MapPath("Reports\\RDL报表.rdlx")));
            // 选择的是RDL格式的报表
            WebViewer1.Report = pageReport;

                      

        }

        /// <summary>
        /// Maps the selected index to a report and hands it to the viewer. The checks are separate
        /// ifs, but one index matches at most one of them; an index outside 0 to 3, such as -1 for
        /// an empty list, runs no branch and leaves the report Page_Load set.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // 选中的下拉菜单序号
            int si = DropDownList1.SelectedIndex;
            // Index 0 reloads the same file Page_Load already assigned.
            if (si == 0)
            {
                // 标准RDL报表
                // 选择Reports目录下的第一张报表，用PageReport，来显示在WebViewer中
                GrapeCity.ActiveReports.PageReport pageReport = new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(Server.MapPath("Reports\\RDL报表.rdlx")));
                // 选择的是RDL格式的报表
                WebViewer1.Report = pageReport;
            }

            if (si == 1)
            {
                // 页面报表
                // 选择Reports目录下的第二张报表，用PageReport，来显示在WebViewer中
                GrapeCity.ActiveReports.PageReport pageReport = new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(Server.MapPath("Reports\\页面报表.rdlx")));
                WebViewer1.Report = pageReport;
            }

            // A section report is created empty and its layout is read from the .rpx file
            // afterwards, whereas PageReport takes its file in the constructor.
            if (si == 2)
            {
                // 区域报表
                // 选择Reports目录下的第三张报表，用SectionReport，来显示在WebViewer中
                GrapeCity.ActiveReports.SectionReport sectionReport = new GrapeCity.ActiveReports.SectionReport();
                sectionReport.LoadLayout(Server.MapPath("Reports\\区域报表.rpx"));
                WebViewer1.Report = sectionReport;
            }

            // Index 3 reads nothing from disk; it instantiates the report class SectionReport1 and
            // passes it to the viewer.
            if (si == 3)
            {
                // 区域报表
                // 基于代码编写的、标准的、市标投影机的性能指标综合表，用SectionReport，来显示在WebViewer中
                WebViewerFlashviewer.Reports.SectionReport1 sectionReport = new WebViewerFlashviewer.Reports.SectionReport1();
                WebViewer1.Report = sectionReport;
            }

        }

        /// <summary>
        /// Exports the report chosen in DropDownList1. Index 0 writes an OOXML Word file into
        /// D:\MyWord on the server and returns normally, so the page is still sent. Indexes 1 to 3
        /// send an xlsx as the whole response, and any other index exports nothing.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            // 选中的下拉菜单序号
            int si = DropDownList1.SelectedIndex;
            // The Word file is named after the folder plus a new GUID: path.Name is "MyWord", so
            // each export writes its own "MyWord_<guid>" file and none replaces another.
            // DirectoryInfo.Create does nothing when the folder already exists, so repeated
            // exports reuse it.
            if (si == 0)
            {
                // 标准RDL报表 - 导出到D盘MyWord目录中
                // 选择Reports目录下的第一张报表，用PageReport，来显示在WebViewer中
                GrapeCity.ActiveReports.PageReport pageReport = new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(Server.MapPath("Reports\\RDL报表.rdlx")));
                // 选择的是RDL格式的报表
                WebViewer1.Report = pageReport;
                // 导出文件
                // 这里只支持RDL格式的报表，因为这里用的是：WordRenderingExtension
                // 创建要保存报告文件的目录对象
                System.IO.DirectoryInfo path = new System.IO.DirectoryInfo(@"D:\MyWord");
                // 创建目录
                path.Create();
                // 创建设置
                Settings settings = new Settings();
                // 设置文件格式
                settings.FileFormat = GrapeCity.ActiveReports.Export.Word.Page.FileFormat.OOXML;
                // 创建扩展
                WordRenderingExtension extension = new WordRenderingExtension();
                // 创建文件流
                FileStreamProvider streamProvider = new FileStreamProvider(path, System.IO.Path.GetFileNameWithoutExtension(path.Name) + "_" + System.Guid.NewGuid().ToString("N"));
                // 渲染报表，导出
                pageReport.Document.Render(extension, streamProvider, settings);
            }

            // PageDocument wraps the page report, and Render writes the Excel output into streams
            // held by the provider, here in memory, so nothing is written to the server's disk.
            if (si == 1)
            {
                // 页面报表 - 导出到客户端
                // 选择Reports目录下的第二张报表，用ExcelRenderingExtension，导出为Excel文件

                GrapeCity.ActiveReports.PageReport pageReport = new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(Server.MapPath("Reports\\页面报表.rdlx")));
                // 创建文档
                GrapeCity.ActiveReports.Document.PageDocument pageDocument = new GrapeCity.ActiveReports.Document.PageDocument(pageReport);
                // 创建设置
                GrapeCity.ActiveReports.Export.Excel.Page.ExcelRenderingExtensionSettings settings = new GrapeCity.ActiveReports.Export.Excel.Page.ExcelRenderingExtensionSettings();
                // 设置文件格式
                settings.FileFormat = GrapeCity.ActiveReports.Export.Excel.Page.FileFormat.Xlsx;
                // GetSettings is called through the ISettings interface; it turns the typed Excel
                // settings, carrying FileFormat Xlsx, into the settings collection that Render
                // accepts.
                GrapeCity.ActiveReports.Extensibility.Rendering.ISettings setting = settings;
                // 创建引擎
                GrapeCity.ActiveReports.Export.Excel.Page.ExcelRenderingExtension extension = new GrapeCity.ActiveReports.Export.Excel.Page.ExcelRenderingExtension();
                // 创建流
                GrapeCity.ActiveReports.Rendering.IO.MemoryStreamProvider streamProvider = new GrapeCity.ActiveReports.Rendering.IO.MemoryStreamProvider();
                // 导出
                pageDocument.Render(extension, streamProvider, setting.GetSettings());
                // 设置头部
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                // With inline the browser may open the workbook in place; the section-report
                // branches send attachment to force a download.
                Response.AddHeader("content-disposition", "inline;filename=MyExport.xlsx");
                // 写入
                System.IO.MemoryStream excelStream = new System.IO.MemoryStream();
                // The provider's primary stream holds the rendered workbook; copying it into a
                // MemoryStream makes ToArray available for BinaryWrite.
                streamProvider.GetPrimaryStream().OpenStream().CopyTo(excelStream);
                Response.BinaryWrite(excelStream.ToArray());

                // Ends the response right after the file bytes, so the page's own HTML is not
                // appended to the workbook.
                Response.End();
            }

            // XlsExport writes straight into a caller-supplied MemoryStream instead of going
            // through a stream provider.
            if (si == 2)
            {
                // 区域报表 - 导出到客户端
                // 选择Reports目录下的第三张报表，用SectionReport，来显示在WebViewer中
                GrapeCity.ActiveReports.SectionReport sectionReport = new GrapeCity.ActiveReports.SectionReport();
                // 加载报表
                sectionReport.LoadLayout(Server.MapPath("Reports\\区域报表.rpx"));
                WebViewer1.Report = sectionReport;

                // 导出到客户端的方法：
                // 创建导出文件的流
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                // 创建导出引擎
                GrapeCity.ActiveReports.Export.Excel.Section.XlsExport export = new GrapeCity.ActiveReports.Export.Excel.Section.XlsExport();
                // 指定导出格式
                export.FileFormat = GrapeCity.ActiveReports.Export.Excel.Section.FileFormat.Xlsx;
                // Run fills the report's Document, which is empty until then
                sectionReport.Run();
                // 导出
                export.Export(sectionReport.Document, stream);
                // 设置客户端申请下载方式
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                // Server.UrlPathEncode percent-encodes the Chinese file name as UTF-8 so the
                // header stays ASCII; the ASCII prefix, semicolon and equals sign pass through
                // unchanged.
                Response.AddHeader("content-disposition", Server.UrlPathEncode("attachment;filename=" + "区域报表" + ".xlsx"));
                // 客户端申请下载
                Response.BinaryWrite(stream.ToArray());
                // Stops page processing here; without it the rendered page would follow the
                // workbook bytes in the body.
                Response.End();
            }

            // Same export as index 2, but the report is the SectionReport1 class, so no layout
            // file is loaded; only the download name differs.
            if (si == 3)
            {
                // 区域报表 - 导出到客户端
                // 基于代码编写的、标准的、市标投影机的性能指标综合表，用SectionReport，来显示在WebViewer中
                WebViewerFlashviewer.Reports.SectionReport1 sectionReport = new WebViewerFlashviewer.Reports.SectionReport1();
                // 设置报表
                WebViewer1.Report = sectionReport;

                // 导出到客户端的方法：
                // 创建导出文件的流
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                // 创建导出引擎
                GrapeCity.ActiveReports.Export.Excel.Section.XlsExport export = new GrapeCity.ActiveReports.Export.Excel.Section.XlsExport();
                // 指定导出格式
                export.FileFormat = GrapeCity.ActiveReports.Export.Excel.Section.FileFormat.Xlsx;
                // Run fills the report's Document, which is empty until then
                sectionReport.Run();
                // 导出
                export.Export(sectionReport.Document, stream);
                // 设置客户端申请下载方式
                Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                Response.AddHeader("content-disposition", Server.UrlPathEncode("attachment;filename=" + "区域报表基于代码" + ".xlsx"));
                // 客户端申请下载
                Response.BinaryWrite(stream.ToArray());

                // Ends the response, as in the other download branches.
                Response.End();
            }

        }
    }
}
