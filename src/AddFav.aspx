<%@ Page language="c#" Codebehind="AddFav.aspx.cs" AutoEventWireup="false" Inherits="galriLor.AddFav" %>
