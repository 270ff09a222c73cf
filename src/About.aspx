<%@ Page language="c#" Codebehind="About.aspx.cs" AutoEventWireup="false" Inherits="galriLor.About" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>关于我们</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>关于我们</h3>
<p>本店是一家网上商城，经营服装、家电、数码等商品，诚信经营，货真价实。</p>
</form>
</body>
</html>
