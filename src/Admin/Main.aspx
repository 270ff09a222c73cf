<%@ Page language="c#" Codebehind="Main.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.Main" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>后台管理</title></head>
<uc:Limite id="Limite1" runat="server" />
<frameset cols="180,*">
<frame name="left" src="admin_left.aspx">
<frame name="main" src="Admin_Base.aspx">
</frameset>
</html>
