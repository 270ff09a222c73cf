<%@ Page language="c#" Codebehind="AddHtml.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.AddHtml" validateRequest="false" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>编辑页面</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>编辑页面</h3>
<asp:Label id="Info" runat="server" /><br>
文件：<input id="Title" type="text" runat="server"><br>
<textarea id="Content" rows="25" cols="100" runat="server"></textarea><br>
<lcy:ConfirmLinkButton id="ConfirmLinkButton1" runat="server">保存</lcy:ConfirmLinkButton>
</form>
</body>
</html>
