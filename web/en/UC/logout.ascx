<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.logout" %>
