<%@ Control Language="C#" AutoEventWireup="true" CodeFile="xslProductDtail.ascx.cs" Inherits="cn_pubControl_xslProductDtail" %>
