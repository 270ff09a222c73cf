<%@ Control language="c#" Codebehind="MyOrder.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.MyOrder" %>
<asp:DataList id="DataList1" runat="server">
<HeaderTemplate>订单号 | 下单时间 | 总金额 | 状态</HeaderTemplate>
<ItemTemplate><a href='User.aspx?p=MyOrder_detail&OrderNum=<%# Eval("OrderNum") %>'><%# Eval("OrderNum") %></a> | <%# Eval("OrderTime") %> | <%# GetAllPrice(Eval("OrderNum").ToString(), Eval("PayPrice").ToString(), Eval("UserRate").ToString()) %> | <%# GetState(Eval("State").ToString()) %></ItemTemplate>
</asp:DataList>
