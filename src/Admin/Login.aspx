<%@ Page language="c#" Codebehind="Login.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.Login" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>后台登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<h3>后台管理登录</h3>
<table>
<tr><td>用户名：</td><td><asp:TextBox id="t1" runat="server" /> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="t1" ErrorMessage="*必填" /></td></tr>
<tr><td>密　码：</td><td><asp:TextBox id="t2" runat="server" TextMode="Password" /> <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="t2" ErrorMessage="*必填" /></td></tr>
<tr><td>认证码：</td><td><asp:TextBox id="compcn" runat="server" Columns="6" /> <asp:Label id="Card" runat="server" ForeColor="Red" /></td></tr>
<tr><td></td><td><input id="Submit1" type="submit" value="登录" runat="server"> <asp:TextBox id="My" runat="server" Visible="false" /></td></tr>
</table>
您的IP：<asp:Label id="ip" runat="server" />
</form>
</body>
</html>
