<%@ Page Language="C#" AutoEventWireup="true" CodeFile="link.aspx.cs" Inherits="pages_link" %>
