<%@ Control language="c#" Codebehind="MyOrder_detail.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.MyOrder_detail" %>
<table>
<tr><td>订单号：</td><td><asp:Label id="OrderNumText" runat="server" /></td></tr>
<tr><td>下单时间：</td><td><asp:Label id="OrderTime" runat="server" /></td></tr>
<tr><td>收货人：</td><td><asp:Label id="UserName" runat="server" /></td></tr>
<tr><td>联系电话：</td><td><asp:Label id="HomePhone" runat="server" /></td></tr>
<tr><td>电子邮件：</td><td><asp:Label id="UserMail" runat="server" /></td></tr>
<tr><td>收货地址：</td><td><asp:Label id="Address" runat="server" /></td></tr>
<tr><td>邮编：</td><td><asp:Label id="ZipCode" runat="server" /></td></tr>
<tr><td>支付方式：</td><td><asp:Label id="PayType" runat="server" /></td></tr>
<tr><td>支付费用：</td><td><asp:Label id="PayPrice" runat="server" /></td></tr>
<tr><td>备注：</td><td><asp:Label id="ReMark" runat="server" /></td></tr>
<tr><td>说明：</td><td><asp:Label id="Memo" runat="server" /></td></tr>
</table>
<asp:DataList id="DataList1" runat="server">
<HeaderTemplate>商品编号 | 单价 | 数量 | 小计</HeaderTemplate>
<ItemTemplate><%# Eval("ProdId") %> | <%# Eval("BuyPrice") %> | <%# Eval("ShopSum") %> | <asp:Label id="Price" runat="server" Text='<%# GetAllPrice(Eval("ShopSum").ToString(), Eval("BuyPrice").ToString()) %>' /></ItemTemplate>
</asp:DataList>
商品金额：<asp:Label id="lblTotal" runat="server" /> 元 × 折扣 <asp:Label id="UserRate" runat="server" /> + 支付费用 <asp:Label id="lblPayPrice" runat="server" /> 元 = 总计 <asp:Label id="AllPriceText" runat="server" /> 元
