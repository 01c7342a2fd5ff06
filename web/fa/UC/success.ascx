<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.success" %>
<asp:Image ID="Image1" runat="server" AlternateText="با تشکر" />
<div><asp:Label ID="lbl_Content" runat="server" /></div>
