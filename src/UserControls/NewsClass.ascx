<%@ Control language="c#" Codebehind="NewsClass.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.NewsClass" %>
<b>新闻分类</b>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate><a href='ShopNews.aspx?ClassID=<%# Eval("ClassID") %>'><%# Eval("ClassName") %></a></ItemTemplate>
</asp:DataList>
