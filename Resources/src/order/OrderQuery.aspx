<%@ Page Language="C#" AutoEventWireup="true" CodeFile="OrderQuery.aspx.cs" Inherits="order_OrderQuery" %>
