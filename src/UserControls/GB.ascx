<%@ Control language="c#" Codebehind="GB.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.GB" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("Name"))) %> | <a href='GBook.aspx?p=<%# s.EncryptQueryString("GbView") %>&ItemID=<%# Eval("ItemID") %>'><%# Eval("Title") %></a> | <%# Eval("AddTime") %><%# Session["admin"]!=null ? " | <a href='GBook.aspx?p=" + s.EncryptQueryString("GbAdmin") + "&ItemID=" + Eval("ItemID") + "'>管理</a>" : "" %></ItemTemplate>
</asp:DataList>
<lcy:AspNetPager id="AspNetPager1" runat="server" />
