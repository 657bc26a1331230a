/*
 * Runs the site's two pages over HTTP and checks what they send back. Every test uses the one
 * SiteFixture that the "site" collection shares, so start.sh starts once and the site is answering
 * before any test runs. Each test either gets a page or posts a dropdown choice and a button
 * through Click, which copies the page's hidden fields. It then checks the HTML, the response
 * headers, or the XML parts of an exported file as read by OfficeText. The export test also shares
 * state with the server, the folder under Root that the Word exports write into.
 */
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace WebViewerFlashviewer.Tests
{
    /// <summary>
    /// The two pages' jobs, over HTTP through the site as ./start.sh serves it.
    /// </summary>
    [Collection("site")]
    public class SiteTests
    {
        private readonly SiteFixture site;

        public SiteTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public async Task WebForm1ShowsTheDropdownTheButtonsAndTheDefaultReport()
        {
            string html = await site.Client.GetStringAsync("WebForm1.aspx");
            // Assert.Equal compares the two sequences item by item, so an option that is missing,
            // extra or out of order fails, not just a wrong label.
            Assert.Equal(SiteFixture.Reports.Select(report => "<option value=\"" + report + "\">" + report + "</option>"),
                System.Text.RegularExpressions.Regex.Matches(html, "<option[^>]*>[^<]*</option>").Select(match => match.Value));
            Assert.Contains("name=\"Button1\" value=\"View\"", html);
            Assert.Contains("name=\"Button2\" value=\"Export\"", html);
            // With no postback the viewer shows item 0, the RDL report, and writes each of its
            // texts as its own p element.
            Assert.Matches("<div id=\"WebViewer1\">\\s*<p>标准RDL报表</p><p>华东地区季度销售额：1,250,000 元</p>", html);
        }

        [Fact]
        public async Task WebForm2ShowsTheSameInsideItsMasterPage()
        {
            string html = await site.Client.GetStringAsync("WebForm2.aspx");
            Assert.Contains("<link id=\"ctl00_style_color\" rel=\"stylesheet\" href=\"Site.css\"", html);
            Assert.True((await site.Client.GetAsync("Site.css")).IsSuccessStatusCode);
            // (?s) lets the dot cross line breaks, and (?:(?!</form>).)* stops the match at the
            // first closing form tag. So the dropdown must sit inside the master page's form,
            // under the ctl00$MainContainer$ name prefix that Click reads back.
            Assert.Matches("(?s)<form [^>]*id=\"ctl00_form2\">(?:(?!</form>).)*name=\"ctl00\\$MainContainer\\$DropDownList1\"", html);
            Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(html, "<option").Count);
            Assert.Contains("name=\"ctl00$MainContainer$Button2\" value=\"Export\"", html);
            Assert.Contains("<p>标准RDL报表</p>", html);
        }

        [Fact]
        public async Task ViewShowsEachReport()
        {
            // The texts go in the same order as SiteFixture.Reports. The last one checks the order
            // of the code-built report's controls, and that the viewer's encoding turns × into
            // &#215;.
            string[] texts = { "订单数：3,480", "客户：上海市第一中学", "教学投影机 X200", "<p>1024&#215;768</p><p>灯泡寿命</p><p>4000 小时</p>" };
            for (int index = 0; index < 4; index++)
            {
                string html = await (await site.Click("WebForm1.aspx", index, "Button1")).Content.ReadAsStringAsync();
                Assert.Contains(texts[index], html);
                // The chosen item must still be selected after the postback, which shows that the
                // dropdown keeps its state.
                Assert.Contains("selected=\"selected\" value=\"" + SiteFixture.Reports[index] + "\"", html);
            }
        }

        [Fact]
        public async Task ExportOfTheRdlReportWritesAWordFileOnTheServer()
        {
            // On Linux the backslash is an ordinary character in a file name, so Path.Combine
            // treats "D:\MyWord" as a relative folder under Root. Deleting it first makes the
            // count of four below reflect this run only.
            string folder = Path.Combine(site.Root, "D:\\MyWord");
            // The code creates the folder when it is missing.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            // Two exports from each page at once: each writes a file of its own.
            HttpResponseMessage[] responses = await Task.WhenAll(new[] { "WebForm1.aspx", "WebForm1.aspx", "WebForm2.aspx", "WebForm2.aspx" }.Select(page => site.Click(page, 0, "Button2")));
            foreach (HttpResponseMessage response in responses)
            {
                Assert.Contains("<p>标准RDL报表</p>", await response.Content.ReadAsStringAsync());
            }
            string[] files = Directory.GetFiles(folder, "D:\\MyWord_*.docx");
            Assert.Equal(4, files.Length);
            foreach (string file in files)
            {
                using (FileStream docx = File.OpenRead(file))
                {
                    // The SDK writes Word text runs with the w: prefix, so this finds the report's
                    // text in the document part.
                    Assert.Contains("<w:t>华东地区季度销售额：1,250,000 元</w:t>", SiteFixture.OfficeText(docx));
                }
            }
        }

        [Fact]
        public async Task ExportOfThePageReportSendsAWorkbook()
        {
            HttpResponseMessage response = await site.Click("WebForm1.aspx", 1, "Button2");
            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", response.Content.Headers.ContentType.MediaType);
            // NonValidated returns the header exactly as sent. "inline" lets the browser show the
            // workbook rather than save it.
            Assert.Equal("inline;filename=MyExport.xlsx", response.Content.Headers.NonValidated["Content-Disposition"].ToString());
            Assert.Contains("<x:t>合同金额：86,000 元</x:t>", SiteFixture.OfficeText(await response.Content.ReadAsStreamAsync()));
        }

        [Fact]
        public async Task ExportOfTheSectionReportsSendsWorkbooks()
        {
            HttpResponseMessage layout = await site.Click("WebForm1.aspx", 2, "Button2");
            HttpResponseMessage code = await site.Click("WebForm1.aspx", 3, "Button2");
            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", layout.Content.Headers.ContentType.MediaType);
            // Mono's Server.UrlPathEncode also encodes ';' and '='.
            Assert.Equal("attachment%3bfilename%3d%e5%8c%ba%e5%9f%9f%e6%8a%a5%e8%a1%a8.xlsx", layout.Content.Headers.NonValidated["Content-Disposition"].ToString());
            // Only the end of this header is checked: the encoded report name that sets the file
            // name.
            Assert.EndsWith("%e5%9f%ba%e4%ba%8e%e4%bb%a3%e7%a0%81.xlsx", code.Content.Headers.NonValidated["Content-Disposition"].ToString());
            Assert.Contains("<x:t>教学投影机 X200</x:t>", SiteFixture.OfficeText(await layout.Content.ReadAsStreamAsync()));
            Assert.Contains("<x:t>市标投影机的性能指标综合表</x:t>", SiteFixture.OfficeText(await code.Content.ReadAsStreamAsync()));
        }

        [Fact]
        public async Task WebForm2ViewsAndExportsThroughItsMasterPage()
        {
            // Viewing the layout-based section report through WebForm2 must put its title and
            // first caption next to each other, in that order.
            Assert.Contains("<p>区域报表</p><p>产品</p>", await (await site.Click("WebForm2.aspx", 2, "Button1")).Content.ReadAsStringAsync());
            HttpResponseMessage layout = await site.Click("WebForm2.aspx", 2, "Button2");
            HttpResponseMessage code = await site.Click("WebForm2.aspx", 3, "Button2");
            Assert.Contains("<x:t>120 台</x:t>", SiteFixture.OfficeText(await layout.Content.ReadAsStreamAsync()));
            Assert.Contains("<x:t>4000 小时</x:t>", SiteFixture.OfficeText(await code.Content.ReadAsStreamAsync()));
        }
    }
}
