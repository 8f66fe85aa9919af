<%@ Control Language="C#" AutoEventWireup="true" CodeFile="xslNewsSet.ascx.cs" Inherits="cn_pubControl_xslNewsSet" %>
