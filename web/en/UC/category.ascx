<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.category" %>
<h2>Product categories</h2>
<asp:DataList ID="DataList1" runat="server" RepeatColumns="3">
    <ItemTemplate><a href='/en/viewprod/<%# Eval("MenuID") %>'><img src='/smallpic/<%# Eval("SmallPic") %>' alt="" /><br /><%# Eval("Text") %></a></ItemTemplate>
</asp:DataList>
