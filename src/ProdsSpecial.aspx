<%@ Page language="c#" Codebehind="ProdsSpecial.cs" AutoEventWireup="false" Inherits="galriLor.ProdsSpecial" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>特价商品</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>特价商品</h3>
<asp:DataList id="DataList1" runat="server" RepeatColumns="4">
<ItemTemplate><a href='ProdShow.aspx?ProdId=<%# Eval("ProdId") %>'><img src='<%# GetImage(Eval("Simg").ToString()) %>' border="0"><br><%# Eval("ProdName") %></a><br>价格：<%# Eval("PriceList") %></ItemTemplate>
</asp:DataList>
<lcy:AspNetPager id="AspNetPager1" runat="server" />
</form>
</body>
</html>
