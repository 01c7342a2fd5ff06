<%@ Page Language="C#" AutoEventWireup="true" Inherits="RAD.Default" %>
