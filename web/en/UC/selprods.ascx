<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.selprods" %>
<ul><asp:Label ID="lbl_scroll" runat="server" /></ul>
