<%@ Page Language="C#" AutoEventWireup="true" CodeFile="currency.aspx.cs" Inherits="cn_member_currency" %>
