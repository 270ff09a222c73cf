<%@ Control language="c#" Codebehind="Login.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.Login" %>
<asp:Panel id="Panel1" runat="server">
用户名：<input id="UserIdText" type="text" size="12" runat="server"><br>
密　码：<input id="Pwd" type="password" size="12" runat="server"><br>
<asp:LinkButton id="LoginLinkButton" runat="server">登录</asp:LinkButton> <asp:HyperLink id="RegperLink" runat="server" NavigateUrl="~/Reg.aspx">注册</asp:HyperLink>
</asp:Panel>
<asp:Panel id="Panel2" runat="server">
欢迎您，<%= Session["UserName"] %>！<br><a href="User.aspx">会员中心</a> <a href="MyCar.aspx">购物车</a> <a href="GoOut.aspx">退出</a>
</asp:Panel>
<b>站内公告</b><br><asp:Label id="GaongGao" runat="server" /><br>
