<%@ Page language="c#" Codebehind="Login.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Login" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>会员登录</h3>
用户名：<input id="UserIdText" type="text" runat="server"><br>
密　码：<input id="Pwd" type="password" runat="server"><br>
<asp:LinkButton id="LoginLinkButton" runat="server">登录</asp:LinkButton> <asp:HyperLink id="RegperLink" runat="server" NavigateUrl="Reg.aspx">注册新会员</asp:HyperLink>
</form>
</body>
</html>
