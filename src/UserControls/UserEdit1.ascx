<%@ Control language="c#" Codebehind="UserEdit1.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.UserEdit1" %>
<table>
<tr><td>用户名：</td><td><asp:Label id="UserIdText" runat="server" /></td></tr>
<tr><td>真实姓名：</td><td><input id="UserName" type="text" runat="server"></td></tr>
<tr><td>电子邮件：</td><td><input id="UserMail" type="text" runat="server"></td></tr>
<tr><td>地址：</td><td><input id="Address" type="text" runat="server"></td></tr>
<tr><td>邮编：</td><td><input id="ZipCode" type="text" runat="server"></td></tr>
<tr><td>电话：</td><td><input id="HomePhone" type="text" runat="server"></td></tr>
<tr><td>手机：</td><td><input id="Mobile" type="text" runat="server"></td></tr>
<tr><td>QQ：</td><td><input id="UserQQ" type="text" runat="server"></td></tr>
<tr><td>MSN：</td><td><input id="UserMSN" type="text" runat="server"></td></tr>
<tr><td>国家：</td><td><input id="Country" type="text" runat="server"></td></tr>
<tr><td>省份：</td><td><input id="Province" type="text" runat="server"></td></tr>
<tr><td>城市：</td><td><input id="City" type="text" runat="server"></td></tr>
<tr><td>生日：</td><td><input id="Birthday" type="text" runat="server"></td></tr>
<tr><td>备注：</td><td><textarea id="ReMark" rows="3" cols="40" runat="server"></textarea></td></tr>
<tr><td></td><td><input id="Button1" type="button" value="保存修改" runat="server"></td></tr>
</table>
