<%@ Page Language="C#" AutoEventWireup="true" CodeFile="index.aspx.cs" Inherits="en_index_index" %>
