<%@ Control language="c#" Codebehind="Top.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.Top" %>
<table width="100%">
<tr><td><img src="images/skin/logo.gif" width="60" height="40"> <b><%= Application["ComName"] %></b></td></tr>
<tr><td>
<a href="index.aspx">首页</a> | <a href="ProNews.aspx">最新商品</a> | <a href="ProdGood.aspx">精品推荐</a> | <a href="Prodhot.aspx">热卖商品</a> | <a href="ProdsSpecial.aspx">特价商品</a> |
<a href="ShopNews.aspx">商城新闻</a> | <a href="Help.aspx?ID=1">付款方式</a> | <a href="Help.aspx?ID=2">常见问题</a> | <a href="Help.aspx?ID=3">购物指南</a> | <a href="About.aspx">关于我们</a> |
<a href="GBook.aspx">留言本</a> | <a href="MyCar.aspx">购物车</a> | <a href="User.aspx">会员中心</a> | <a href="Reg.aspx">注册</a> | <a href="Login.aspx">登录</a> | <a href="GoOut.aspx">退出</a>
</td></tr>
</table>
