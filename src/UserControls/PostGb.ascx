<%@ Control language="c#" Codebehind="PostGb.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.PostGb" %>
<table>
<tr><td>*姓名：</td><td><asp:TextBox id="Name" runat="server" /> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="Name" ErrorMessage="*必填" /></td></tr>
<tr><td>性别：</td><td><select id="Sex" runat="server"><option value="1">男</option><option value="0">女</option></select></td></tr>
<tr><td>头像：</td><td><select id="selectFace" runat="server"><option value="~/Images/GBook/faceyes.gif">笑脸</option></select> <img id="Face" src="~/Images/GBook/faceyes.gif" runat="server"></td></tr>
<tr><td>电子邮件：</td><td><asp:TextBox id="Email" runat="server" /></td></tr>
<tr><td>QQ：</td><td><input id="qq" type="text" runat="server"></td></tr>
<tr><td>来自：</td><td><input id="FromWhere" type="text" runat="server"></td></tr>
<tr><td>主页：</td><td><input id="HomePage" type="text" runat="server"></td></tr>
<tr><td>*标题：</td><td><asp:TextBox id="Title" runat="server" /> <asp:RequiredFieldValidator id="Requiredfieldvalidator2" runat="server" ControlToValidate="Title" ErrorMessage="*必填" /></td></tr>
<tr><td>*内容：</td><td><asp:TextBox id="Content" runat="server" TextMode="MultiLine" Rows="5" Columns="40" /> <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="Content" ErrorMessage="*必填" /></td></tr>
<tr><td></td><td><asp:Button id="OkButton" runat="server" Text="提交留言" /></td></tr>
</table>
