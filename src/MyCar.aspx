<%@ Page language="c#" Codebehind="MyCar.aspx.cs" AutoEventWireup="false" Inherits="galriLor.MyCar" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>我的购物车</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>我的购物车</h3>
<asp:Label id="MyError" runat="server" ForeColor="Red" />
<asp:Panel id="Panel1" runat="server">
<asp:DataList id="DataList1" runat="server" DataKeyField="ShopSum">
<HeaderTemplate>编号 | 商品名称 | 单价 | 数量 | 小计 | 删除</HeaderTemplate>
<ItemTemplate><asp:Label id="ItemID" runat="server" Text='<%# Eval("ItemID") %>' /> | <%# Eval("ProdName") %> | <%# Eval("Price") %> | <asp:TextBox id="sum" runat="server" Columns="3" Text='<%# Eval("ShopSum") %>' /> | <asp:Label id="Price" runat="server" Text='<%# GetPrice(Eval("ShopSum").ToString(), Eval("Price").ToString()) %>' /> | <asp:CheckBox id="Remove" runat="server" /></ItemTemplate>
</asp:DataList>
总计：<asp:Label id="lblTotal" runat="server" /> 元<br>
<input id="UpButton" type="button" value="更新购物车" runat="server"> <input id="CheckButton" type="button" value="去收银台" runat="server"> <input id="GoButton" type="button" value="继续购物" runat="server">
</asp:Panel>
</form>
</body>
</html>
