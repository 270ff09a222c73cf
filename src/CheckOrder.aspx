<%@ Page language="c#" Codebehind="CheckOrder.aspx.cs" AutoEventWireup="false" Inherits="galriLor.CheckOrder" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>确认订单</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>确认订单</h3>
<table>
<tr><td>收货人：</td><td><asp:Label id="RecName" runat="server" /></td></tr>
<tr><td>联系电话：</td><td><asp:Label id="RecPhone" runat="server" /></td></tr>
<tr><td>手机：</td><td><asp:Label id="CompPhone" runat="server" /></td></tr>
<tr><td>电子邮件：</td><td><asp:Label id="RecMail" runat="server" /></td></tr>
<tr><td>邮编：</td><td><asp:Label id="ZipCode" runat="server" /></td></tr>
<tr><td>收货地址：</td><td><asp:Label id="RecAddress" runat="server" /></td></tr>
<tr><td>备注：</td><td><asp:Label id="ReMark" runat="server" /></td></tr>
<tr><td>支付方式：</td><td><asp:Label id="PayType" runat="server" /></td></tr>
<tr><td>支付费用：</td><td><asp:Label id="PayPrice" runat="server" /></td></tr>
<tr><td>商品金额：</td><td><asp:Label id="ShopAllPrice" runat="server" /></td></tr>
<tr><td>折扣：</td><td><asp:Label id="UserRate" runat="server" /></td></tr>
<tr><td>总计：</td><td><asp:Label id="AllPrice" runat="server" /></td></tr>
<tr><td></td><td><input id="OkButton" type="button" value="提交订单" runat="server"></td></tr>
</table>
</form>
</body>
</html>
