// Stand-in for the report library that the site imports: the viewer control, which shows a
// report's texts in the page.
namespace GrapeCity.ActiveReports.Web
{
    /// <summary>
    /// Shows a PageReport or a SectionReport in the page, a paragraph for each text.
    /// </summary>
    public class WebViewer : System.Web.UI.WebControls.WebControl
    {
        /// <summary>
        /// The report to show: a PageReport or a SectionReport.
        /// </summary>
        public object Report { get; set; }

        /// <summary>
        /// The viewer is a div.
        /// </summary>
        protected override System.Web.UI.HtmlTextWriterTag TagKey
        {
            get { return System.Web.UI.HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// Writes each text of the report, encoded.
        /// </summary>
        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            GrapeCity.ActiveReports.PageReport pageReport = Report as GrapeCity.ActiveReports.PageReport;
            if (pageReport == null)
            {
                // A section report's Document is empty until it runs, so the viewer runs it.
                ((GrapeCity.ActiveReports.SectionReport)Report).Run();
            }
            System.Collections.Generic.IList<string> texts = pageReport != null ? pageReport.Document.Texts : ((GrapeCity.ActiveReports.SectionReport)Report).Document.Texts;
            foreach (string text in texts)
            {
                writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.P);
                writer.WriteEncodedText(text);
                writer.RenderEndTag();
            }
        }
    }
}
