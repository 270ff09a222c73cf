<%@ Page language="c#" Codebehind="GoOut.aspx.cs" AutoEventWireup="false" Inherits="galriLor.GoOut" %>
