<%@ Control language="c#" Codebehind="EditPwd.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.EditPwd" %>
<table>
<tr><td>用户名：</td><td><asp:Label id="UserId" runat="server" /></td></tr>
<tr><td>原密码：</td><td><input id="OldUserPassword" type="password" runat="server"></td></tr>
<tr><td>新密码：</td><td><input id="UserPassword" type="password" runat="server"></td></tr>
<tr><td>确认新密码：</td><td><input id="ComPassword" type="password" runat="server"></td></tr>
<tr><td></td><td><asp:Button id="EditButton" runat="server" Text="修改密码" /></td></tr>
</table>
