<%@ Control language="c#" Codebehind="WelCome.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.WelCome" %>
欢迎您，<%= Session["UserName"] %>！请从上面的菜单选择要进行的操作。
