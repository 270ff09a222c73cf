<%@ Page language="c#" Codebehind="EditShop.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.EditShop" validateRequest="false" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<%@ Register TagPrefix="ftb" Namespace="FreeTextBoxControls" Assembly="galriLor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>编辑商品</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server" enctype="multipart/form-data">
<h3>编辑商品</h3>
<table>
<tr><td>分类：</td><td><asp:DropDownList id="DropDownList1" runat="server" /> <asp:DropDownList id="DropDownList2" runat="server" /> <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="DropDownList1" ErrorMessage="*必填" /></td></tr>
<tr><td>商品名称：</td><td><input id="ProdName" type="text" size="40" runat="server"></td></tr>
<tr><td>型号：</td><td><input id="Model" type="text" runat="server"></td></tr>
<tr><td>市场价：</td><td><input id="PriceOrigin" type="text" runat="server"></td></tr>
<tr><td>会员价：</td><td><input id="PriceList" type="text" runat="server"></td></tr>
<tr><td>简介：</td><td><textarea id="ProdDisc" rows="3" cols="60" runat="server"></textarea></td></tr>
<tr><td>详细说明：</td><td><ftb:FreeTextBox id="MemoSpec" runat="server" Rows="10" Columns="80" /></td></tr>
<tr><td>属性：</td><td><asp:CheckBox id="TuiJian" runat="server" Text="推荐" /> <asp:CheckBox id="tejia" runat="server" Text="特价" /></td></tr>
<tr><td>图片：</td><td><asp:ImageButton id="img" runat="server" CausesValidation="false" /><lcy:AspUpImage id="AspUpImage1" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="ConfirmButton" runat="server" Text="保存" /> <asp:Button id="Return" runat="server" Text="返回" CausesValidation="false" /></td></tr>
</table>
</form>
</body>
</html>
