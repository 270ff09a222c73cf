<%@ Page language="c#" Codebehind="Index.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Index" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<%@ Register TagPrefix="uc" TagName="Left" Src="UserControls/Left.ascx" %>
<%@ Register TagPrefix="uc" TagName="Login" Src="UserControls/Login.ascx" %>
<%@ Register TagPrefix="uc" TagName="SiteNews" Src="UserControls/SiteNews.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>首页</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<table width="100%">
<tr valign="top">
<td width="200"><uc:Login id="Login1" runat="server" /><uc:Left id="Left1" runat="server" /></td>
<td>
<h3>新品上架</h3>
<asp:DataList id="DataListNew" runat="server" RepeatColumns="3">
<ItemTemplate><a href='ProdShow.aspx?ProdId=<%# Eval("ProdId") %>'><img src='<%# GetImage(Eval("Simg").ToString()) %>' border="0"><br><%# Eval("ProdName") %></a><br>价格：<%# Eval("PriceList") %></ItemTemplate>
</asp:DataList>
<h3>推荐商品</h3>
<asp:DataList id="DataListTj" runat="server" RepeatColumns="3">
<ItemTemplate><a href='ProdShow.aspx?ProdId=<%# Eval("ProdId") %>'><img src='<%# GetImage(Eval("Simg").ToString()) %>' border="0"><br><%# Eval("ProdName") %></a><br>价格：<%# Eval("PriceList") %></ItemTemplate>
</asp:DataList>
</td>
<td width="200"><uc:SiteNews id="SiteNews1" runat="server" /></td>
</tr>
</table>
</form>
</body>
</html>
