<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.lang" %>
<asp:DropDownList ID="Drp_Language" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Drop_Language_SelectedIndexChanged">
    <asp:ListItem Value="0" Text="English" />
    <asp:ListItem Value="1" Text="فارسی" />
</asp:DropDownList>
