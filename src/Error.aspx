<%@ Page language="c#" Codebehind="Error.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Error" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>登录失败</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>用户名或密码错误，登录失败！</h3>
<a href="Login.aspx">返回重新登录</a>
</form>
</body>
</html>
