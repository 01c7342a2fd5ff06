<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.Template.MessageBox" %>
<div class="message"><asp:Image ID="Img_Msg" runat="server" /> <asp:Label ID="lbl_msg" runat="server" /></div>
