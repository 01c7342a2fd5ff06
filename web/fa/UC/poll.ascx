<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.poll" %>
<asp:HiddenField ID="HFShopID" runat="server" />
<asp:HiddenField ID="HF_ID" runat="server" />
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="ViewList" runat="server">
        <asp:Label ID="lblQuestion" runat="server" />
        <asp:RadioButtonList ID="rb_Answers" runat="server" />
        <asp:Button ID="btnVote" runat="server" Text="ثبت رای" OnClick="btnVote_Click" />
    </asp:View>
    <asp:View ID="ViewThx" runat="server"><asp:Label ID="lblThx" runat="server" /></asp:View>
</asp:MultiView>
<asp:HyperLink ID="hlResult" runat="server" />
