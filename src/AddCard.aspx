<%@ Page language="c#" Codebehind="AddCard.aspx.cs" AutoEventWireup="false" Inherits="galriLor.AddCard" %>
