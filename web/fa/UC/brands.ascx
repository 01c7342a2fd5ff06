<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.brands" %>
<h2>برندها</h2>
<asp:DataList ID="DataList_Brands" runat="server" RepeatColumns="4">
    <ItemTemplate><a href='/fa/viewprod/br-<%# Eval("id") %>'><img src='/eimg/<%# Eval("SmallPic") %>' alt="" /><br /><%# Eval("Name") %></a></ItemTemplate>
</asp:DataList>
