<%@ Page Language="C#" AutoEventWireup="true" CodeFile="cartT.aspx.cs" Inherits="en_products_cartT" %>
