<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.pollchart" %>
<asp:HiddenField ID="HFShopID" runat="server" />
<asp:HiddenField ID="HF_ID" runat="server" />
<h2><asp:Label ID="lbl_Question" runat="server" /></h2>
<asp:Literal ID="FCLiteral" runat="server" />
