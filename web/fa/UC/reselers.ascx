<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.reselers" %>
<asp:Label ID="lbl_Content" runat="server" />
