using GrapeCity.ActiveReports.Layout;

namespace WebViewerFlashviewer.Reports
{
    /// <summary>
    /// 市标投影机的性能指标综合表: a section report whose layout is written in code, a title and a
    /// row for each indicator, its name and its value.
    /// </summary>
    public class SectionReport1 : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Builds the report header and the detail section.
        /// </summary>
        public SectionReport1()
        {
            // 报表头：标题
            Section reportHeader = new Section();
            reportHeader.Controls.Add(new Label { Text = "市标投影机的性能指标综合表" });
            Sections.Add(reportHeader);

            // 明细：指标名称和指标值
            Section detail = new Section();
            AddIndicator(detail, "亮度", "3000 流明");
            AddIndicator(detail, "对比度", "2000:1");
            AddIndicator(detail, "分辨率", "1024×768");
            AddIndicator(detail, "灯泡寿命", "4000 小时");
            Sections.Add(detail);
        }

        /// <summary>
        /// Adds an indicator's name as a label and its value as a text box.
        /// </summary>
        private static void AddIndicator(Section section, string name, string value)
        {
            section.Controls.Add(new Label { Text = name });
            section.Controls.Add(new TextBox { Text = value });
        }
    }
}
