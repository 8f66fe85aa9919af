<%@ Page Language="C#" AutoEventWireup="true" CodeFile="linkList.aspx.cs" Inherits="cn_link_linkList" %>
