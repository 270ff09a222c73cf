<%@ Control language="c#" Codebehind="Left.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.Left" %>
<b>商品分类</b>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate><a href='ProList.aspx?c1=<%# Eval("ClassID") %>'><b><%# Eval("ClassName") %></b></a>
<asp:DataList id="DataList2" runat="server" DataSource='<%# GetDataSource(Eval("ClassID").ToString()) %>'>
<ItemTemplate>&nbsp;&nbsp;<a href='ProList.aspx?c1=<%# Eval("ParentID") %>&c2=<%# Eval("ClassID") %>'><%# Eval("ClassName") %></a></ItemTemplate>
</asp:DataList></ItemTemplate>
</asp:DataList>
<b>热卖排行</b>
<asp:DataList id="ProHost" runat="server">
<ItemTemplate><a href='ProdShow.aspx?ProdId=<%# Eval("ProdId") %>'><%# Eval("ProdName") %></a> (<%# Eval("ReadSum") %>)</ItemTemplate>
</asp:DataList>
