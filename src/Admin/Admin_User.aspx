<%@ Page language="c#" Codebehind="Admin_User.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.Admin_User" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员管理</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>会员管理</h3>
<asp:DataGrid id="DataGrid1" runat="server" DataKeyField="id" AutoGenerateColumns="false" OnItemDataBound="myDataGrid_OnItemDataBound">
<Columns>
<asp:BoundColumn DataField="UserId" HeaderText="用户名" />
<asp:BoundColumn DataField="UserName" HeaderText="姓名" />
<asp:BoundColumn DataField="UserMail" HeaderText="电子邮件" />
<asp:TemplateColumn><ItemTemplate><a href='UserAdminMore.aspx?id=<%# Eval("id") %>'>详细</a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><asp:LinkButton id="LinkButton2" runat="server" CommandName="Delete" CausesValidation="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<lcy:AspNetPager id="AspNetPager1" runat="server" />
</form>
</body>
</html>
