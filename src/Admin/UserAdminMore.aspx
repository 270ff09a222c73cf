<%@ Page language="c#" Codebehind="UserAdminMore.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.UserAdminMore" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员资料</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>会员资料</h3>
<table>
<tr><td>用户名：</td><td><asp:Label id="UserId" runat="server" /></td></tr>
<tr><td>姓名：</td><td><asp:Label id="UserName" runat="server" /></td></tr>
<tr><td>性别：</td><td><asp:Label id="Sex" runat="server" /></td></tr>
<tr><td>电子邮件：</td><td><asp:Label id="UserMail" runat="server" /></td></tr>
<tr><td>密码问题：</td><td><asp:Label id="UserQuestion" runat="server" /></td></tr>
<tr><td>密码答案：</td><td><asp:Label id="UserAnswer" runat="server" /></td></tr>
<tr><td>地址：</td><td><asp:Label id="Address" runat="server" /></td></tr>
<tr><td>邮编：</td><td><asp:Label id="ZipCode" runat="server" /></td></tr>
<tr><td>电话：</td><td><asp:Label id="HomePhone" runat="server" /></td></tr>
<tr><td>手机：</td><td><asp:Label id="Mobile" runat="server" /></td></tr>
<tr><td>QQ：</td><td><asp:Label id="UserQQ" runat="server" /></td></tr>
<tr><td>MSN：</td><td><asp:Label id="UserMSN" runat="server" /></td></tr>
<tr><td>国家：</td><td><asp:Label id="Country" runat="server" /></td></tr>
<tr><td>省份：</td><td><asp:Label id="Province" runat="server" /></td></tr>
<tr><td>城市：</td><td><asp:Label id="City" runat="server" /></td></tr>
<tr><td>生日：</td><td><asp:Label id="Birthday" runat="server" /></td></tr>
<tr><td>注册时间：</td><td><asp:Label id="RegTime" runat="server" /></td></tr>
<tr><td>最后登录：</td><td><asp:Label id="LoginTime" runat="server" /></td></tr>
<tr><td>备注：</td><td><asp:Label id="ReMark" runat="server" /></td></tr>
<tr><td>折扣：</td><td><input id="UserRate" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="UserRate" ErrorMessage="*必填" /></td></tr>
<tr><td></td><td><asp:Button id="AddButton" runat="server" Text="修改折扣" /></td></tr>
</table>
</form>
</body>
</html>
