using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace WebViewerFlashviewer.Tests
{
    /// <summary>
    /// Starts the site with ./start.sh, the README's start command, and ends its whole process tree
    /// afterwards.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        /// <summary>
        /// The dropdown's items, in their order.
        /// </summary>
        public static readonly string[] Reports = { "标准RDL报表", "页面报表", "区域报表", "区域报表基于代码" };

        private readonly Process site;

        public SiteFixture()
        {
            Root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "start.sh")))
            {
                Root = Path.GetDirectoryName(Root);
            }
            site = Process.Start(new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root });
            Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };
            // The first request compiles the pages, so it may take a while.
            DateTime end = DateTime.Now.AddMinutes(2);
            while (!Ready())
            {
                if (DateTime.Now > end)
                {
                    Dispose();
                    Assert.Fail("the site did not start");
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// The repository's root, the site's working folder.
        /// </summary>
        public string Root { get; }

        /// <summary>
        /// Sends requests to the site.
        /// </summary>
        public HttpClient Client { get; }

        /// <summary>
        /// Whether WebForm1.aspx answers.
        /// </summary>
        private bool Ready()
        {
            try
            {
                return Client.GetAsync("WebForm1.aspx").Result.IsSuccessStatusCode;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the page, chooses the dropdown's item at the index and clicks the button.
        /// </summary>
        public async Task<HttpResponseMessage> Click(string page, int index, string button)
        {
            string html = await Client.GetStringAsync(page);
            string prefix = Regex.Match(html, "<select name=\"([^\"]*)DropDownList1\"").Groups[1].Value;
            Dictionary<string, string> form = Regex.Matches(html, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                .ToDictionary(match => match.Groups[1].Value, match => match.Groups[2].Value);
            form[prefix + "DropDownList1"] = Reports[index];
            form[prefix + button] = button == "Button1" ? "View" : "Export";
            return await Client.PostAsync(page, new FormUrlEncodedContent(form));
        }

        /// <summary>
        /// The text of every XML part of a .docx or .xlsx.
        /// </summary>
        public static string OfficeText(Stream file)
        {
            using (ZipArchive zip = new ZipArchive(file))
            {
                return string.Concat(zip.Entries.Where(entry => entry.Name.EndsWith(".xml")).Select(entry => new StreamReader(entry.Open()).ReadToEnd()));
            }
        }

        /// <summary>
        /// Ends start.sh with nginx and fastcgi-mono-server4.
        /// </summary>
        public void Dispose()
        {
            site.Kill(true);
            site.WaitForExit();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
