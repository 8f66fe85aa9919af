<%@ Page Language="C#" AutoEventWireup="true" CodeFile="psnMod.aspx.cs" Inherits="cn_member_psnMod" %>
