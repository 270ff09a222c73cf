<%@ Page language="c#" Codebehind="User.cs" AutoEventWireup="false" Inherits="galriLor.User" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员中心</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>会员中心</h3>
<a href="User.aspx?p=UserEdit1">修改资料</a> | <a href="User.aspx?p=EditPwd">修改密码</a> | <a href="User.aspx?p=MyOrder">我的订单</a> | <a href="User.aspx?p=MyFav">我的收藏</a>
<hr>
<asp:PlaceHolder id="PlaceHolder1" runat="server" />
</form>
</body>
</html>
