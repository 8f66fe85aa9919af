<%@ Page Language="C#" AutoEventWireup="true" CodeFile="pageDel.aspx.cs" Inherits="manage_pages_pageDel" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>删除内容页</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
