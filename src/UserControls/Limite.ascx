<%@ Control language="c#" Codebehind="Limite.ascx.cs" AutoEventWireup="false" Inherits="galriLor.UserControls.Limite" %>
