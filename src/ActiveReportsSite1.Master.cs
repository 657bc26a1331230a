/*
 * Master page code-behind; its load handler is empty, so content pages fill its placeholders.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebViewerFlashviewer
{
    public partial class ActiveReportsSite1 : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
