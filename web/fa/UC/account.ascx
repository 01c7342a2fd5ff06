<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.account" %>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
    <asp:Panel ID="Panel1" runat="server" DefaultButton="ImageButton_signin">
        <asp:Label ID="lbl_tools1" runat="server" />
        نام کاربری: <asp:TextBox ID="txb_User" runat="server" />
        رمز عبور: <asp:TextBox ID="txb_Pass" runat="server" TextMode="Password" />
        <asp:ImageButton ID="ImageButton_signin" runat="server" AlternateText="ورود" OnClick="ImageButton_signin_Click" />
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="/fa/vlogin" Text="ثبت نام" />
    </asp:Panel>
</asp:View>
<asp:View ID="View2" runat="server">
    خوش آمدید <asp:Label ID="lbl_Name" runat="server" />
    <asp:Image ID="Image12" runat="server" AlternateText="" /> <asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="/fa/profile" Text="صفحه من" />
    <asp:Image ID="Image17" runat="server" AlternateText="" /> <asp:LinkButton ID="LB_LogOut" runat="server" Text="خروج" OnClick="LB_LogOut_Click" />
</asp:View>
<asp:View ID="View3" runat="server" />
</asp:MultiView>
