<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.reselers" %>
<asp:Label ID="lbl_Content" runat="server" />
