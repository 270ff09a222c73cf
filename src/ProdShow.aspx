<%@ Page language="c#" Codebehind="ProdShow.aspx.cs" AutoEventWireup="false" Inherits="galriLor.ProdShow" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>商品详情</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<table>
<tr><td rowspan="7"><img id="ProImg" runat="server" border="0"></td><td>商品名称：<asp:Label id="ProdName" runat="server" /></td></tr>
<tr><td>型号：<asp:Label id="Model" runat="server" /></td></tr>
<tr><td>市场价：<asp:Label id="PriceOrigin" runat="server" /></td></tr>
<tr><td>会员价：<asp:Label id="PriceList" runat="server" /></td></tr>
<tr><td>简介：<asp:Label id="ProdDisc" runat="server" /></td></tr>
<tr><td><asp:ImageButton id="AddBuy" runat="server" AlternateText="购买" /> <a href="#" onclick="window.open('AddFav.aspx?ProdId=<%= ProdId %>','fav','width=300,height=200');return false;">加入收藏</a></td></tr>
<tr><td>详细说明：<asp:Label id="MemoSpec" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
