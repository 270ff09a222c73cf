<%@ Page language="c#" Codebehind="ShowNews.cs" AutoEventWireup="false" Inherits="galriLor.ShowNews" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>新闻</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3><asp:Label id="Title" runat="server" /></h3>
<asp:Label id="Content" runat="server" />
</form>
</body>
</html>
