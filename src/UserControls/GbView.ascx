<%@ Control language="c#" Codebehind="GbView.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.GbView" %>
<table>
<tr><td rowspan="3"><img id="Face" runat="server"><br><asp:Label id="Name" runat="server" /></td><td>标题：<asp:Label id="MyTitle" runat="server" /> 时间：<asp:Label id="MyAddTime" runat="server" /> <asp:Label id="email" runat="server" /> <asp:Label id="HomePage" runat="server" /> <asp:Label id="qq" runat="server" /></td></tr>
<tr><td><asp:Label id="MyContent" runat="server" /></td></tr>
<tr><td>管理员回复（<asp:Label id="MyReTime" runat="server" />）：<asp:Label id="MyReply" runat="server" /></td></tr>
</table>
