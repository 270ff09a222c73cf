<%@ Control language="c#" Codebehind="MyFav.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.MyFav" %>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate><asp:CheckBox id="CheckBox1" runat="server" /><asp:Label id="LabelItemID" runat="server" Visible="false" Text='<%# Eval("ItemID") %>' /> <a href='ProdShow.aspx?ProdId=<%# Eval("ProdId") %>'><%# Eval("ProdName") %></a> 价格：<%# Eval("PriceList") %></ItemTemplate>
</asp:DataList>
<input id="DelButton" type="button" value="删除选中的收藏" runat="server">
