<%@ Page language="c#" Codebehind="admin_left.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.admin_left" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>管理菜单</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />

<h3>管理菜单</h3>
<a href="Admin_Base.aspx" target="main">网站设置</a><br>
<a href="AddAdmin.aspx" target="main">管理员帐号</a><br>
<a href="AddStyle.aspx" target="main">网站风格</a><br>
<a href="AddHtml.aspx?Title=About.aspx" target="main">关于我们</a><br>
<a href="AddHelp.aspx" target="main">帮助信息</a><br>
<a href="PayType.aspx" target="main">支付方式</a><br>
<a href="AddClass.aspx" target="main">商品大类</a><br>
<a href="AddClass2.aspx" target="main">商品小类</a><br>
<a href="AddShop.aspx" target="main">商品管理</a><br>
<a href="EditShop.aspx" target="main">添加商品</a><br>
<a href="AddNewsClass.aspx" target="main">新闻分类</a><br>
<a href="Admin_New.aspx" target="main">新闻管理</a><br>
<a href="Admin_User.aspx" target="main">会员管理</a><br>
<a href="Admin_order.aspx" target="main">订单管理</a><br>
<a href="../GBook.aspx" target="main">留言管理</a><br>
<a href="../index.aspx" target="_blank">网站首页</a><br>
您的IP：<asp:Label id="ip" runat="server" />
</body>
</html>
