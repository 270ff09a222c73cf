<%@ Page language="c#" Codebehind="PayType.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.PayType" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>支付方式</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>支付方式</h3>
<asp:DataGrid id="DataGrid1" runat="server" DataKeyField="ID" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="Method" HeaderText="支付方式" />
<asp:BoundColumn DataField="Price" HeaderText="费用" />
<asp:ButtonColumn CommandName="Edit" Text="编辑" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
费用：<input id="Title" type="text" runat="server"> <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="Title" ValidationExpression="\d+(\.\d+)?" ErrorMessage="请填数字" /><br>
支付方式：<input id="Content" type="text" runat="server"><br>
<asp:LinkButton id="okButton" runat="server">保存</asp:LinkButton>
</form>
</body>
</html>
