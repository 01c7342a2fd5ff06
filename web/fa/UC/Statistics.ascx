<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.Statistics" %>
<table>
    <tr><td>امروز</td><td><asp:Label ID="lbl_Today" runat="server" /></td><td><asp:Label ID="lbl_GTody" runat="server" /></td></tr>
    <tr><td>دیروز</td><td><asp:Label ID="lbl_Yesterday" runat="server" /></td><td><asp:Label ID="lbl_GYesterday" runat="server" /></td></tr>
    <tr><td>دو روز قبل</td><td><asp:Label ID="lbl_2dayBefore" runat="server" /></td><td><asp:Label ID="lbl_G2dayBefore" runat="server" /></td></tr>
    <tr><td>کل</td><td><asp:Label ID="lbl_MALL" runat="server" /></td><td><asp:Label ID="lbl_GALL" runat="server" /></td></tr>
</table>
<asp:Label ID="lbl_Online" runat="server" />
