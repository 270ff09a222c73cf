<%@ Page language="c#" Codebehind="Reg.cs" AutoEventWireup="false" Inherits="galriLor.Reg" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员注册</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>会员注册条款</h3>
<p>1. 会员须提供真实、准确的个人资料，并对自己的帐号和密码负责。<br>2. 会员不得利用本站从事违法活动。<br>3. 本站有权对违反条款的帐号停止服务。</p>
<a href="Reg_more.aspx">我同意，下一步</a>
</form>
</body>
</html>
