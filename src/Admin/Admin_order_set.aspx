<%@ Page language="c#" Codebehind="Admin_order_set.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.Admin_order_set" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>订单处理</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>订单处理</h3>
<table>
<tr><td>订单号：</td><td><asp:Label id="OrderNumText" runat="server" /></td></tr>
<tr><td>会员：</td><td><asp:Label id="UserId" runat="server" /></td></tr>
<tr><td>下单时间：</td><td><asp:Label id="OrderTime" runat="server" /></td></tr>
<tr><td>收货人：</td><td><asp:Label id="UserName" runat="server" /></td></tr>
<tr><td>联系电话：</td><td><asp:Label id="HomePhone" runat="server" /></td></tr>
<tr><td>电子邮件：</td><td><asp:Label id="UserMail" runat="server" /></td></tr>
<tr><td>收货地址：</td><td><asp:Label id="Address" runat="server" /></td></tr>
<tr><td>邮编：</td><td><asp:Label id="ZipCode" runat="server" /></td></tr>
<tr><td>支付方式：</td><td><asp:Label id="PayType" runat="server" /></td></tr>
<tr><td>支付费用：</td><td><asp:Label id="PayPrice" runat="server" /></td></tr>
<tr><td>备注：</td><td><asp:Label id="ReMark" runat="server" /></td></tr>
<tr><td>状态：</td><td><asp:Label id="LblState" runat="server" /></td></tr>
</table>
<asp:DataList id="DataList1" runat="server">
<HeaderTemplate>商品编号 | 单价 | 数量 | 小计</HeaderTemplate>
<ItemTemplate><%# Eval("ProdId") %> | <%# Eval("BuyPrice") %> | <%# Eval("ShopSum") %> | <asp:Label id="Price" runat="server" Text='<%# GetAllPrice(Eval("ShopSum").ToString(), Eval("BuyPrice").ToString()) %>' /></ItemTemplate>
</asp:DataList>
商品金额：<asp:Label id="lblTotal" runat="server" /> 元 × 折扣 <asp:Label id="UserRate" runat="server" /> + 支付费用 <asp:Label id="lblPayPrice" runat="server" /> 元 = 总计 <asp:Label id="AllPriceText" runat="server" /> 元<br>
处理说明：<asp:TextBox id="Meno" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="Meno" ErrorMessage="*必填" /><br>
<asp:LinkButton id="StateYes" runat="server">设为已处理</asp:LinkButton> | <asp:LinkButton id="LinkButton1" runat="server">设为未处理</asp:LinkButton> | <asp:LinkButton id="LinkButton2" runat="server" CausesValidation="false">返回</asp:LinkButton>
</form>
</body>
</html>
