<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.cardquick" %>
Basket: <asp:HyperLink ID="hlink_Count" runat="server" NavigateUrl="/en/card" />
