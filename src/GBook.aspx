<%@ Page language="c#" Codebehind="Gbook.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Gbook" validateRequest="false" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>留言本</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>留言本</h3>
<a href="GBook.aspx">查看留言</a> | <a href="GBook.aspx?p=<%= s.EncryptQueryString("PostGb") %>">我要留言</a>
<hr>
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
</form>
</body>
</html>
