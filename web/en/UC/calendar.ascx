<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.calendar" %>
<asp:Label ID="lbl_Content" runat="server" />
<asp:Button ID="Btn_Send" runat="server" Text="Send" OnClick="Btn_Send_Click" />
