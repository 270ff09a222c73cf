<%@ Page language="c#" Codebehind="Admin_order.aspx.cs" AutoEventWireup="false" Inherits="galriLor.Admin.Admin_order" %>
<%@ Register TagPrefix="uc" TagName="Limite" Src="../UserControls/Limite.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>订单管理</title></head>
<body>
<uc:Limite id="Limite1" runat="server" />
<form id="Form1" method="post" runat="server">
<h3>订单管理</h3>
<asp:DataGrid id="DataGrid1" runat="server" DataKeyField="OrderNum" AutoGenerateColumns="false" OnItemDataBound="myDataGrid_OnItemDataBound">
<Columns>
<asp:BoundColumn DataField="OrderNum" HeaderText="订单号" />
<asp:BoundColumn DataField="OrderTime" HeaderText="下单时间" />
<asp:BoundColumn DataField="RecName" HeaderText="收货人" />
<asp:TemplateColumn HeaderText="总金额"><ItemTemplate><%# GetAllPrice(Eval("OrderNum").ToString(), Eval("PayPrice").ToString(), Eval("UserRate").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# GetState(Eval("State").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:ButtonColumn CommandName="Edit" Text="处理" />
<asp:TemplateColumn><ItemTemplate><asp:LinkButton id="LinkButton2" runat="server" CommandName="Delete" CausesValidation="false">删除</asp:LinkButton></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
