<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.ads" %>
<asp:DataList ID="DataList_01" runat="server">
    <ItemTemplate><a href='<%# Eval("Url") %>' target='<%# Eval("Target") %>'><img src='/eimg/<%# Eval("SmallPic") %>' alt='<%# Eval("Tooltip") %>' /></a></ItemTemplate>
</asp:DataList>
