<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.find" %>
<h2><asp:Label ID="lbl_Title" runat="server" /></h2>
<asp:Label ID="lbl_Result" runat="server" />
