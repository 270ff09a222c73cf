<%@ Page language="c#" Codebehind="AddAdmin.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.AddAdmin" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>管理员帐号</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>管理员帐号</h3>
<table>
<tr><td>用户名：</td><td><input id="UserName" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="UserName" ErrorMessage="*必填" /></td></tr>
<tr><td>密码：</td><td><input id="Pwd" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="Pwd" ErrorMessage="*必填" /></td></tr>
<tr><td>确认密码：</td><td><input id="ComPwd" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator6" runat="server" ControlToValidate="ComPwd" ErrorMessage="*必填" /> <asp:CompareValidator id="CompareValidator1" runat="server" ControlToValidate="ComPwd" ControlToCompare="Pwd" ErrorMessage="两次密码不一致" /></td></tr>
<tr><td></td><td><asp:ImageButton id="OkImageButton" runat="server" AlternateText="确定" /> <asp:LinkButton id="Rebutton" runat="server" CausesValidation="false">返回</asp:LinkButton></td></tr>
</table>
</form>
</body>
</html>
