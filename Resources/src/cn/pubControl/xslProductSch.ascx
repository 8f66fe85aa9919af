<%@ Control Language="C#" AutoEventWireup="true" CodeFile="xslProductSch.ascx.cs" Inherits="cn_pubControl_xslProductSch" %>
