<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.cardquick" %>
سبد خرید: <asp:HyperLink ID="hlink_Count" runat="server" NavigateUrl="/fa/card" />
