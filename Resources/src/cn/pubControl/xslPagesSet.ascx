<%@ Control Language="C#" AutoEventWireup="true" CodeFile="xslPagesSet.ascx.cs" Inherits="cn_pubControl_xslPagesSet" %>
