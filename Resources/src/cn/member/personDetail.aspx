<%@ Page Language="C#" AutoEventWireup="true" CodeFile="personDetail.aspx.cs" Inherits="cn_member_personDetail" %>
