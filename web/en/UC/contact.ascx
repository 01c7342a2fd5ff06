<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.contact" %>
<asp:Label ID="lbl_Content" runat="server" />
<asp:Button ID="Btn_Send" runat="server" Text="Send" OnClick="Btn_Send_Click" />
