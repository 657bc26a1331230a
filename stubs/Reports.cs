// Stand-in for the report library that the site imports: the reports and their content. A report's
// content is the text of its text boxes and labels, in document order; no expressions, data sets,
// styles or paging.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// A report read from an RDL report definition.
    /// </summary>
    public class PageReport
    {
        /// <summary>
        /// Reads the definition; its content is the text of each Textbox's Value elements.
        /// </summary>
        public PageReport(System.IO.FileInfo file)
        {
            Texts = XDocument.Load(file.FullName).Descendants()
                .Where(element => element.Name.LocalName == "Textbox")
                .Select(textbox => string.Join("\n", textbox.Descendants().Where(element => element.Name.LocalName == "Value").Select(value => value.Value)))
                .ToList();
        }

        /// <summary>
        /// The texts of the report, in document order.
        /// </summary>
        internal IList<string> Texts { get; }

        /// <summary>
        /// The report's content.
        /// </summary>
        public GrapeCity.ActiveReports.Document.PageDocument Document
        {
            get { return new GrapeCity.ActiveReports.Document.PageDocument(this); }
        }
    }

    /// <summary>
    /// A report made of sections, laid out from an .rpx file or in code.
    /// </summary>
    public class SectionReport
    {
        /// <summary>
        /// The sections, in the order they print.
        /// </summary>
        public IList<GrapeCity.ActiveReports.Layout.Section> Sections { get; } = new List<GrapeCity.ActiveReports.Layout.Section>();

        /// <summary>
        /// Adds the sections of an .rpx layout: Section elements holding Label and TextBox
        /// elements, each with a Text attribute.
        /// </summary>
        public void LoadLayout(string fileName)
        {
            foreach (XElement element in XDocument.Load(fileName).Descendants("Section"))
            {
                GrapeCity.ActiveReports.Layout.Section section = new GrapeCity.ActiveReports.Layout.Section();
                foreach (XElement control in element.Elements())
                {
                    GrapeCity.ActiveReports.Layout.ReportControl reportControl = control.Name.LocalName == "Label"
                        ? new GrapeCity.ActiveReports.Layout.Label()
                        : (GrapeCity.ActiveReports.Layout.ReportControl)new GrapeCity.ActiveReports.Layout.TextBox();
                    reportControl.Text = (string)control.Attribute("Text");
                    section.Controls.Add(reportControl);
                }
                Sections.Add(section);
            }
        }

        /// <summary>
        /// Lays the sections' texts out into the Document.
        /// </summary>
        public void Run()
        {
            Document = new GrapeCity.ActiveReports.Document.SectionDocument(Sections.SelectMany(section => section.Controls).Select(control => control.Text).ToList());
        }

        /// <summary>
        /// The report's content, section by section: empty until Run.
        /// </summary>
        public GrapeCity.ActiveReports.Document.SectionDocument Document { get; private set; } = new GrapeCity.ActiveReports.Document.SectionDocument(new List<string>());
    }
}

namespace GrapeCity.ActiveReports.Layout
{
    /// <summary>
    /// A band of a section report, holding its controls.
    /// </summary>
    public class Section
    {
        /// <summary>
        /// The section's controls, in document order.
        /// </summary>
        public IList<ReportControl> Controls { get; } = new List<ReportControl>();
    }

    /// <summary>
    /// A control of a section that shows a text.
    /// </summary>
    public abstract class ReportControl
    {
        /// <summary>
        /// The text that the control shows.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>
    /// A fixed caption.
    /// </summary>
    public class Label : ReportControl
    {
    }

    /// <summary>
    /// A field's text.
    /// </summary>
    public class TextBox : ReportControl
    {
    }
}

namespace GrapeCity.ActiveReports.Document
{
    /// <summary>
    /// The content of a page report, which rendering extensions write out.
    /// </summary>
    public class PageDocument
    {
        /// <summary>
        /// Takes the report's content.
        /// </summary>
        public PageDocument(GrapeCity.ActiveReports.PageReport report)
        {
            Texts = report.Texts;
        }

        /// <summary>
        /// The texts of the report, in document order.
        /// </summary>
        internal IList<string> Texts { get; }

        /// <summary>
        /// Renders the content with the extension into the provider's streams.
        /// </summary>
        public void Render(GrapeCity.ActiveReports.Extensibility.Rendering.IRenderingExtension renderingExtension, GrapeCity.ActiveReports.Rendering.IO.StreamProvider streams, GrapeCity.ActiveReports.Extensibility.Rendering.ISettings settings)
        {
            Render(renderingExtension, streams, settings.GetSettings());
        }

        /// <summary>
        /// Renders the content with the extension into the provider's streams.
        /// </summary>
        public void Render(GrapeCity.ActiveReports.Extensibility.Rendering.IRenderingExtension renderingExtension, GrapeCity.ActiveReports.Rendering.IO.StreamProvider streams, System.Collections.Specialized.NameValueCollection settings)
        {
            renderingExtension.Render(this, streams, settings);
        }
    }

    /// <summary>
    /// The content of a section report, which exports write out.
    /// </summary>
    public class SectionDocument
    {
        /// <summary>
        /// Takes the texts of the report's sections.
        /// </summary>
        internal SectionDocument(IList<string> texts)
        {
            Texts = texts;
        }

        /// <summary>
        /// The texts of the report, in document order.
        /// </summary>
        internal IList<string> Texts { get; }
    }
}
