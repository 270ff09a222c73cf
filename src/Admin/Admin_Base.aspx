<%@ Page language="c#" Codebehind="Admin_Base.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.BaseConfing" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>网站设置</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>网站设置</h3>
<table>
<tr><td>网站名称：</td><td><input id="ComName" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="ComName" ErrorMessage="*必填" /></td></tr>
<tr><td>联系电话：</td><td><input id="Tel" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="Tel" ErrorMessage="*必填" /></td></tr>
<tr><td>电子邮件：</td><td><input id="Email" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="Email" ErrorMessage="*必填" /> <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="Email" ValidationExpression="\S+@\S+" ErrorMessage="格式不正确" /></td></tr>
<tr><td>商家主页：</td><td><input id="Homepage" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="Homepage" ErrorMessage="*必填" /></td></tr>
<tr><td>每页商品数：</td><td><input id="ShopPage" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="ShopPage" ErrorMessage="*必填" /> <asp:RegularExpressionValidator id="RegularExpressionValidator2" runat="server" ControlToValidate="ShopPage" ValidationExpression="\d+" ErrorMessage="请填数字" /></td></tr>
<tr><td>每页留言数：</td><td><input id="GbPage" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator6" runat="server" ControlToValidate="GbPage" ErrorMessage="*必填" /> <asp:RegularExpressionValidator id="RegularExpressionValidator3" runat="server" ControlToValidate="GbPage" ValidationExpression="\d+" ErrorMessage="请填数字" /></td></tr>
<tr><td></td><td><asp:ImageButton id="OkImageButton" runat="server" AlternateText="保存" /></td></tr>
</table>
</form>
</body>
</html>
