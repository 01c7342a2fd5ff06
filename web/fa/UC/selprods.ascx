<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.selprods" %>
<ul><asp:Label ID="lbl_scroll" runat="server" /></ul>
