<%@ Page Title="WebForm2" Language="C#" MasterPageFile="~/ActiveReportsSite1.Master" AutoEventWireup="true" CodeBehind="WebForm2.aspx.cs" Inherits="WebViewerFlashviewer.WebForm2" %>
<%@ Register Assembly="ReportStandIn" Namespace="GrapeCity.ActiveReports.Web" TagPrefix="rpt" %>
<asp:Content ID="Content1" ContentPlaceHolderID="MainContainer" runat="server">
    <asp:DropDownList ID="DropDownList1" runat="server">
        <asp:ListItem>标准RDL报表</asp:ListItem>
        <asp:ListItem>页面报表</asp:ListItem>
        <asp:ListItem>区域报表</asp:ListItem>
        <asp:ListItem>区域报表基于代码</asp:ListItem>
    </asp:DropDownList>
    <asp:Button ID="Button1" runat="server" Text="View" OnClick="Button1_Click" />
    <asp:Button ID="Button2" runat="server" Text="Export" OnClick="Button2_Click" />
    <rpt:WebViewer ID="WebViewer1" runat="server" />
</asp:Content>
