<%@ Application Language="C#" Inherits="App.global_asax" %>
