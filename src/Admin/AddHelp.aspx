<%@ Page language="c#" Codebehind="AddHelp.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.AddHelp" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>帮助信息</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>帮助信息</h3>
<asp:DataGrid id="DataGrid1" runat="server" DataKeyField="ID" AutoGenerateColumns="false">
<Columns>
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="Title" HeaderText="标题" />
<asp:ButtonColumn CommandName="Edit" Text="编辑" />
</Columns>
</asp:DataGrid>
内容：<br><textarea id="Content" rows="8" cols="60" runat="server"></textarea><br>
<asp:LinkButton id="okButton" runat="server">保存</asp:LinkButton>
</form>
</body>
</html>
