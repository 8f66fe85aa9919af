<%@ Control Language="C#" AutoEventWireup="true" CodeFile="xslProduct.ascx.cs" Inherits="cn_pubControl_xslProduct" %>
