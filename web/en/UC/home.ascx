<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.home" %>
<h1>Welcome</h1>
