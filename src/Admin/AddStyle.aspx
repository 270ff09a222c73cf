<%@ Page language="c#" Codebehind="AddStyle.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.AddStyle" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>网站风格</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>网站风格</h3>
<asp:Label id="Label1" runat="server" /><br>
选择风格：<asp:DropDownList id="DropDownList1" runat="server">
<asp:ListItem Value="skin1">风格1</asp:ListItem><asp:ListItem Value="skin2">风格2</asp:ListItem><asp:ListItem Value="skin3">风格3</asp:ListItem><asp:ListItem Value="skin4">风格4</asp:ListItem><asp:ListItem Value="skin5">风格5</asp:ListItem>
</asp:DropDownList>
<asp:ImageButton id="OkImageButton" runat="server" AlternateText="确定" />
</form>
</body>
</html>
