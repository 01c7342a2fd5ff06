<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.category" %>
<h2>گروه های محصولات</h2>
<asp:DataList ID="DataList1" runat="server" RepeatColumns="3">
    <ItemTemplate><a href='/fa/viewprod/<%# Eval("MenuID") %>'><img src='/smallpic/<%# Eval("SmallPic") %>' alt="" /><br /><%# Eval("Text") %></a></ItemTemplate>
</asp:DataList>
