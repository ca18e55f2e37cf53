<%@ Control Language="C#" AutoEventWireup="false" Inherits="NorroRo.View" %>
