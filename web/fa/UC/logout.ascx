<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.logout" %>
