<%@ Page language="c#" Codebehind="AddFav.aspx.cs" AutoEventWireup="false" Inherits="galriLor.AddFav" %>
<html><head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>加入收藏</title></head></html>
