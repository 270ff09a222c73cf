<%@ Application Codebehind="Global.asax.cs" Inherits="galriLor.Global" %>
