<%@ Page language="c#" Codebehind="Help.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Help" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>帮助中心</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3><%= ViewState["Title"] %></h3>
<asp:Label id="Content" runat="server" />
</form>
</body>
</html>
