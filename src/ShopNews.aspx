<%@ Page language="c#" Codebehind="ShopNews.cs" AutoEventWireup="false" Inherits="galriLor.ShopNews" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<%@ Register TagPrefix="uc" TagName="NewsClass" Src="UserControls/NewsClass.ascx" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>商城新闻</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<table width="100%"><tr valign="top">
<td width="200"><uc:NewsClass id="NewsClass1" runat="server" /></td>
<td>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate><a href='ShowNews.aspx?NewsID=<%# Eval("NewsID") %>'><%# Eval("Title") %></a> <%# Eval("AddTime") %></ItemTemplate>
</asp:DataList>
<lcy:AspNetPager id="AspNetPager1" runat="server" />
</td></tr></table>
</form>
</body>
</html>
