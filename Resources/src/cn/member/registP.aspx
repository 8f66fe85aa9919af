<%@ Page Language="C#" AutoEventWireup="true" CodeFile="registP.aspx.cs" Inherits="cn_member_registP" %>
