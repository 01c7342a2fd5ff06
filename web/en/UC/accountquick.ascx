<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.accountquick" %>
<asp:Label ID="lbl_Account" runat="server" />
