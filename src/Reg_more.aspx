<%@ Page language="c#" Codebehind="Reg_more.cs" AutoEventWireup="false" Inherits="galriLor.Reg_more" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>填写注册资料</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>填写注册资料（带*号的为必填）</h3>
<table>
<tr><td>*用户名：</td><td><input id="UserId" type="text" runat="server"> <input id="Button1" type="button" value="检查用户名" CausesValidation="false" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="UserId" ErrorMessage="*必填" /></td></tr>
<tr><td>*密码：</td><td><input id="UserPassword" type="password" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="UserPassword" ErrorMessage="*必填" /></td></tr>
<tr><td>*确认密码：</td><td><input id="Password2" type="password" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="Password2" ErrorMessage="*必填" /></td></tr>
<tr><td>*真实姓名：</td><td><input id="UserName" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="UserName" ErrorMessage="*必填" /></td></tr>
<tr><td>性别：</td><td><input id="Radio1" type="radio" name="Sex" checked runat="server">男 <input id="Radio2" type="radio" name="Sex" runat="server">女</td></tr>
<tr><td>*电子邮件：</td><td><input id="UserMail" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="UserMail" ErrorMessage="*必填" /></td></tr>
<tr><td>*地址：</td><td><input id="Address" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator6" runat="server" ControlToValidate="Address" ErrorMessage="*必填" /></td></tr>
<tr><td>*邮编：</td><td><input id="ZipCode" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator7" runat="server" ControlToValidate="ZipCode" ErrorMessage="*必填" /></td></tr>
<tr><td>*电话：</td><td><input id="HomePhone" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator8" runat="server" ControlToValidate="HomePhone" ErrorMessage="*必填" /></td></tr>
<tr><td>手机：</td><td><input id="Mobile" type="text" runat="server"></td></tr>
<tr><td>QQ：</td><td><input id="UserQQ" type="text" runat="server"></td></tr>
<tr><td>MSN：</td><td><input id="UserMSN" type="text" runat="server"></td></tr>
<tr><td>国家：</td><td><input id="Country" type="text" runat="server"></td></tr>
<tr><td>省份：</td><td><input id="Province" type="text" runat="server"></td></tr>
<tr><td>城市：</td><td><input id="City" type="text" runat="server"></td></tr>
<tr><td>生日：</td><td><input id="Birthday" type="text" runat="server"></td></tr>
<tr><td>备注：</td><td><textarea id="ReMark" rows="3" cols="40" runat="server"></textarea></td></tr>
<tr><td></td><td><asp:Button id="OkButton" runat="server" Text="注册" /></td></tr>
</table>
</form>
</body>
</html>
