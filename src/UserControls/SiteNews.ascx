<%@ Control language="c#" Codebehind="SiteNews.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.SiteNews" %>
<b>最新新闻</b>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate><%# Getlink(Eval("Title").ToString(), Eval("NewsID").ToString()) %></ItemTemplate>
</asp:DataList>
