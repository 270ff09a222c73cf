<%@ Page language="c#" Codebehind="AddClass2.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.AddClass2" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>商品小类</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>商品小类</h3>
选择大类：<asp:DataList id="DataList1" runat="server" RepeatDirection="Horizontal">
<ItemTemplate><a href='AddClass2.aspx?ClassID=<%# Eval("ClassID") %>'><%# Eval("ClassName") %></a></ItemTemplate>
</asp:DataList>
<asp:DataGrid id="DataGrid1" runat="server" DataKeyField="ClassID" AutoGenerateColumns="false" OnItemDataBound="myDataGrid_OnItemDataBound">
<Columns>
<asp:TemplateColumn HeaderText="所属大类"><ItemTemplate><%# GetClassName(Eval("ParentID").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ClassName" HeaderText="名称" />
<asp:BoundColumn DataField="Sort" HeaderText="排序" />
<asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Edit" CausesValidation="false">编辑</asp:LinkButton></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><asp:LinkButton id="LinkButton2" runat="server" CommandName="Delete" CausesValidation="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
名称：<input id="ClassName" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="ClassName" ErrorMessage="*必填" /><br>
排序：<input id="Sort" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="Sort" ErrorMessage="*必填" /> <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="Sort" ValidationExpression="\d+" ErrorMessage="请填数字" /><br>
<asp:Button id="ConfirmButton" runat="server" Text="保存" />
</form>
</body>
</html>
