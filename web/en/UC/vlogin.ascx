<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.vlogin" %>
<asp:Label ID="lbl_rightcol" runat="server" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1" runat="server">
    <asp:Panel ID="Panel2" runat="server" DefaultButton="ImgBtn_Login">
    <h3>Sign In</h3>
    <table id="Table2" runat="server">
        <tr><td>Username:</td><td><asp:TextBox ID="txb_User" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_User" ErrorMessage="*" ValidationGroup="login" /></td></tr>
        <tr><td>Password:</td><td><asp:TextBox ID="txb_Pass" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_Pass" ErrorMessage="*" ValidationGroup="login" /></td></tr>
        <tr><td></td><td><asp:ImageButton ID="ImgBtn_Login" runat="server" AlternateText="Sign In" ValidationGroup="login" OnClick="ImgBtn_Login_Click" />
            <a href="/en/fpass.aspx">Forgot your password?</a></td></tr>
    </table>
    </asp:Panel>
    <asp:Panel ID="Panel1" runat="server" DefaultButton="ImgBtn_Register">
    <h3>Register</h3>
    <table id="Table1" runat="server">
        <tr><td>First name:</td><td><asp:TextBox ID="txb_FirstName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txb_FirstName" ErrorMessage="*" ValidationGroup="reg" /></td></tr>
        <tr><td>Last name:</td><td><asp:TextBox ID="txb_LastName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txb_LastName" ErrorMessage="*" ValidationGroup="reg" /></td></tr>
        <tr><td>E-mail:</td><td><asp:TextBox ID="txb_Email" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ControlToValidate="txb_Email" ErrorMessage="*" ValidationGroup="reg" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ErrorMessage="Invalid e-mail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ValidationGroup="reg" /></td></tr>
        <tr><td>Address:</td><td><asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>Postal code:</td><td><asp:TextBox ID="txb_Postal" runat="server" /></td></tr>
        <tr><td>Tel:</td><td><asp:TextBox ID="txb_Tel" runat="server" /></td></tr>
        <tr><td>Mobile:</td><td><asp:TextBox ID="txb_Mobile" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ControlToValidate="txb_Mobile" ErrorMessage="*" ValidationGroup="reg" /></td></tr>
        <tr><td>Username:</td><td><asp:TextBox ID="txb_UserName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_UserName" ErrorMessage="*" ValidationGroup="reg" /></td></tr>
        <tr><td>Password:</td><td><asp:TextBox ID="txb_PassRegister" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_PassRegister" ErrorMessage="*" ValidationGroup="reg" /></td></tr>
        <tr><td>Confirm password:</td><td><asp:TextBox ID="txb_ConfirmPass" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txb_ConfirmPass" ErrorMessage="*" ValidationGroup="reg" />
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txb_ConfirmPass" ControlToCompare="txb_PassRegister" ErrorMessage="Passwords differ" ValidationGroup="reg" /></td></tr>
        <tr><td>Group:</td><td><asp:DropDownList ID="Drp_CategoryE" runat="server" /></td></tr>
        <tr><td></td><td><asp:ImageButton ID="ImgBtn_Register" runat="server" AlternateText="Register" ValidationGroup="reg" OnClick="ImgBtn_Register_Click" /></td></tr>
    </table>
    </asp:Panel>
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:Label ID="lbl_Msg" runat="server" />
    <asp:ImageButton ID="ImageButton_Next" runat="server" AlternateText="Continue" CausesValidation="false" OnClick="ImageButton_Next_Click" />
</asp:View>
</asp:MultiView>
