<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="WebViewerFlashviewer.WebForm1" %>
<%@ Register Assembly="ReportStandIn" Namespace="GrapeCity.ActiveReports.Web" TagPrefix="rpt" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>WebForm1</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="DropDownList1" runat="server">
            <asp:ListItem>标准RDL报表</asp:ListItem>
            <asp:ListItem>页面报表</asp:ListItem>
            <asp:ListItem>区域报表</asp:ListItem>
            <asp:ListItem>区域报表基于代码</asp:ListItem>
        </asp:DropDownList>
        <asp:Button ID="Button1" runat="server" Text="View" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Export" OnClick="Button2_Click" />
        <rpt:WebViewer ID="WebViewer1" runat="server" />
    </form>
</body>
</html>
