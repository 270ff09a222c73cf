<%@ Page language="c#" Codebehind="Admin_New.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.Admin_New" validateRequest="false" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<%@ Register TagPrefix="ftb" Namespace="FreeTextBoxControls" Assembly="galriLor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>新闻管理</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>新闻管理</h3>
<asp:DataGrid id="DataGrid1" runat="server" DataKeyField="NewsID" AutoGenerateColumns="false" OnItemDataBound="myDataGrid_OnItemDataBound">
<Columns>
<asp:BoundColumn DataField="Title" HeaderText="标题" />
<asp:TemplateColumn HeaderText="分类"><ItemTemplate><%# GetClass(Eval("ClassID").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Edit" CausesValidation="false">编辑</asp:LinkButton></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><asp:LinkButton id="LinkButton2" runat="server" CommandName="Delete" CausesValidation="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<lcy:AspNetPager id="AspNetPager1" runat="server" /><br>
分类：<asp:DropDownList id="DropDownList1" runat="server" /> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="DropDownList1" ErrorMessage="*必填" /><br>
标题：<input id="Title" type="text" size="50" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="Title" ErrorMessage="*必填" /><br>
内容：<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="Content" ErrorMessage="*必填" /><br>
<ftb:FreeTextBox id="Content" runat="server" Rows="10" Columns="80" /><br>
<asp:Button id="ConfirmButton" runat="server" Text="保存" />
</form>
</body>
</html>
