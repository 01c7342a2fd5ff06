<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.profile" %>
<h3><asp:Label ID="lbl_Title" runat="server" /></h3>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
    <asp:Label ID="lbl_Content" runat="server" />
    <p><a href="/en/profile/edit">Edit my details</a> | <a href="/en/buy">My orders</a> | <a href="/en/ticket">Tickets</a> | <a href="/en/logout">Sign Out</a></p>
</asp:View>
<asp:View ID="View2" runat="server">
    <p>Member no. <asp:Label ID="lbl_AccountID" runat="server" />, since <asp:Label ID="lbl_Pdate" runat="server" /></p>
    <asp:Panel ID="Panel1" runat="server" DefaultButton="ImgBtn_Register">
    <table id="Table1" runat="server">
        <tr><td>First name:</td><td><asp:TextBox ID="txb_Name" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txb_Name" ErrorMessage="*" /></td></tr>
        <tr><td>Last name:</td><td><asp:TextBox ID="txb_LastName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txb_LastName" ErrorMessage="*" /></td></tr>
        <tr><td>E-mail:</td><td><asp:TextBox ID="txb_Email" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ControlToValidate="txb_Email" ErrorMessage="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ErrorMessage="Invalid e-mail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
        <tr><td>Address:</td><td><asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>Postal code:</td><td><asp:TextBox ID="txb_PostalCode" runat="server" /></td></tr>
        <tr><td>Tel:</td><td><asp:TextBox ID="txb_Tel" runat="server" /></td></tr>
        <tr><td>Mobile:</td><td><asp:TextBox ID="txb_Mobile" runat="server" /></td></tr>
        <tr><td>Username:</td><td><asp:TextBox ID="txb_UserName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_UserName" ErrorMessage="*" /></td></tr>
        <tr><td>Password:</td><td><asp:TextBox ID="txb_Pass" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Pass" ErrorMessage="*" Enabled="false" /></td></tr>
        <tr><td></td><td><asp:ImageButton ID="ImgBtn_Register" runat="server" AlternateText="Save" OnClick="ImgBtn_Register_Click" /></td></tr>
    </table>
    </asp:Panel>
</asp:View>
<asp:View ID="View3" runat="server" />
</asp:MultiView>
