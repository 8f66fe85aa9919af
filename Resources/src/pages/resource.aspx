<%@ Page Language="C#" AutoEventWireup="true" CodeFile="resource.aspx.cs" Inherits="pages_resource" %>
