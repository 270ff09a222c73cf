<%@ Page language="c#" Codebehind="Check.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Check" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="UserControls/Top.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>填写收货信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<uc:Top id="Top1" runat="server" />
<h3>填写收货信息（带*号为必填内容）</h3>
<table>
<tr><td>*收货人：</td><td><input id="RecName" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="RecName" ErrorMessage="*必填" /></td></tr>
<tr><td>*联系电话：</td><td><input id="RecPhone" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="RecPhone" ErrorMessage="*必填" /></td></tr>
<tr><td>*手机：</td><td><input id="Mobile" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="Mobile" ErrorMessage="*必填" /></td></tr>
<tr><td>*电子邮件：</td><td><input id="RecMail" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator4" runat="server" ControlToValidate="RecMail" ErrorMessage="*必填" /></td></tr>
<tr><td>*邮编：</td><td><input id="ZipCode" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator5" runat="server" ControlToValidate="ZipCode" ErrorMessage="*必填" /></td></tr>
<tr><td>*收货地址：</td><td><input id="RecAddress" type="text" runat="server"> <asp:RequiredFieldValidator id="RequiredFieldValidator6" runat="server" ControlToValidate="RecAddress" ErrorMessage="*必填" /></td></tr>
<tr><td>*支付方式：</td><td><asp:DropDownList id="PayType" runat="server" /> <asp:RequiredFieldValidator id="RequiredFieldValidator7" runat="server" ControlToValidate="PayType" ErrorMessage="*必填" /></td></tr>
<tr><td>备注：</td><td><textarea id="ReMark" rows="3" cols="40" runat="server"></textarea></td></tr>
<tr><td>商品金额：</td><td><asp:Label id="ShopAllPrice" runat="server" /> 元，折扣：<asp:Label id="UserRate" runat="server" /></td></tr>
<tr><td></td><td><input id="OkButton" type="submit" value="下一步" runat="server"></td></tr>
</table>
</form>
</body>
</html>
