<%@ Control language="c#" Codebehind="GbAdmin.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.GbAdmin" %>
<table>
<tr><td><img id="Face" runat="server"></td><td>姓名：<asp:Label id="Name" runat="server" /> 性别：<asp:Label id="Sex" runat="server" /> 电子邮件：<asp:Label id="email" runat="server" /> QQ：<asp:Label id="qq" runat="server" /> 主页：<asp:Label id="HomePage" runat="server" /> 来自：<asp:Label id="FormWhere" runat="server" /></td></tr>
<tr><td>标题：</td><td><asp:TextBox id="Title" runat="server" /> <asp:RequiredFieldValidator id="Requiredfieldvalidator2" runat="server" ControlToValidate="Title" ErrorMessage="*必填" /></td></tr>
<tr><td>内容：</td><td><asp:TextBox id="Content" runat="server" TextMode="MultiLine" Rows="5" Columns="40" /></td></tr>
<tr><td>回复：</td><td><asp:TextBox id="RePlay" runat="server" TextMode="MultiLine" Rows="5" Columns="40" /></td></tr>
<tr><td></td><td><asp:Button id="OkButton" runat="server" Text="保存回复" /> <asp:Button id="DelButton" runat="server" Text="删除留言" CausesValidation="false" OnClientClick="return confirm('是否要删除该留言?');" /> <asp:Button id="ReButton" runat="server" Text="返回" CausesValidation="false" /></td></tr>
</table>
