<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.home" %>
<div><asp:Label ID="lbl_home1" runat="server" /></div>
<asp:Repeater ID="Rpt_Slider" runat="server">
    <ItemTemplate><a href='<%# Eval("Url") %>' target='<%# Eval("Target") %>'><img src='/eimg/<%# Eval("SmallPic") %>' alt='<%# Eval("Tooltip") %>' /></a></ItemTemplate>
</asp:Repeater>
<div><asp:Label ID="lbl_home2" runat="server" /></div>
<div><asp:Label ID="lbl_home3" runat="server" /></div>
<div><asp:Label ID="lbl_home4" runat="server" /></div>
