<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.view" %>
<h1><asp:Label ID="lbl_Title" runat="server" /></h1>
<asp:Label ID="lbl_Content" runat="server" />
<asp:Label ID="lbl_SubMenus" runat="server" />
<asp:DataList ID="DataList1" runat="server">
    <ItemTemplate>:: <a href='/en/Url/<%# Eval("MenuId") %>'><%# Eval("text") %></a></ItemTemplate>
</asp:DataList>
