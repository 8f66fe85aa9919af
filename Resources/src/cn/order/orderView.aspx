<%@ Page Language="C#" AutoEventWireup="true" CodeFile="orderView.aspx.cs" Inherits="cn_order_orderView" %>
