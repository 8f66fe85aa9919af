<%@ Control Language="C#" AutoEventWireup="true" CodeFile="xslProductHighSch.ascx.cs" Inherits="cn_pubControl_xslProductHighSch" %>
