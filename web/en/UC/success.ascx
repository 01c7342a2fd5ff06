<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.success" %>
<asp:Image ID="Image1" runat="server" AlternateText="Thank you" />
<div><asp:Label ID="lbl_Content" runat="server" /></div>
