<%@ Page language="c#" Codebehind="AddShop.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.AddShop" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<%@ Register TagPrefix="lcy" Namespace="WebControlForLcy" Assembly="galriLor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>商品管理</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>商品管理</h3>
<asp:DataGrid id="DataGrid1" runat="server" DataKeyField="ProdNum" AutoGenerateColumns="false" OnItemDataBound="myDataGrid_OnItemDataBound">
<Columns>
<asp:BoundColumn DataField="ProdName" HeaderText="商品名称" />
<asp:BoundColumn DataField="PriceList" HeaderText="价格" />
<asp:TemplateColumn HeaderText="推荐"><ItemTemplate><%# GetTuiJian(Eval("TuiJian").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="特价"><ItemTemplate><%# Gettejia(Eval("tejia").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><asp:LinkButton id="IsShow" runat="server" CommandName="IsShow" Text='<%# GetIsShow(Eval("IsShow").ToString()) %>' /></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><a href='EditShop.aspx?ProdNum=<%# Eval("ProdNum") %>'>修改</a></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn><ItemTemplate><asp:LinkButton id="LinkButton2" runat="server" CommandName="Delete" CausesValidation="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
<lcy:AspNetPager id="AspNetPager1" runat="server" /><br>
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="EditShop.aspx">添加商品</asp:HyperLink>
</form>
</body>
</html>
