<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.profile" %>
<h3><asp:Label ID="lbl_Title" runat="server" /></h3>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
    <asp:Label ID="lbl_Content" runat="server" />
    <p><a href="/fa/profile/edit">ویرایش مشخصات</a> | <a href="/fa/buy">سفارش های من</a> | <a href="/fa/ticket">تیکت ها</a> | <a href="/fa/logout">خروج</a></p>
</asp:View>
<asp:View ID="View2" runat="server">
    <p>شماره عضویت <asp:Label ID="lbl_AccountID" runat="server" />، از <asp:Label ID="lbl_Pdate" runat="server" /></p>
    <asp:Panel ID="Panel1" runat="server" DefaultButton="ImgBtn_Register">
    <table id="Table1" runat="server">
        <tr><td>نام:</td><td><asp:TextBox ID="txb_Name" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txb_Name" ErrorMessage="*" /></td></tr>
        <tr><td>نام خانوادگی:</td><td><asp:TextBox ID="txb_LastName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txb_LastName" ErrorMessage="*" /></td></tr>
        <tr><td>ایمیل:</td><td><asp:TextBox ID="txb_Email" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ControlToValidate="txb_Email" ErrorMessage="*" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ErrorMessage="ایمیل نامعتبر" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
        <tr><td>نشانی:</td><td><asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>کد پستی:</td><td><asp:TextBox ID="txb_PostalCode" runat="server" /></td></tr>
        <tr><td>تلفن:</td><td><asp:TextBox ID="txb_Tel" runat="server" /></td></tr>
        <tr><td>همراه:</td><td><asp:TextBox ID="txb_Mobile" runat="server" /></td></tr>
        <tr><td>نام کاربری:</td><td><asp:TextBox ID="txb_UserName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_UserName" ErrorMessage="*" /></td></tr>
        <tr><td>رمز عبور:</td><td><asp:TextBox ID="txb_Pass" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Pass" ErrorMessage="*" Enabled="false" /></td></tr>
        <tr><td></td><td><asp:ImageButton ID="ImgBtn_Register" runat="server" AlternateText="ذخیره" OnClick="ImgBtn_Register_Click" /></td></tr>
    </table>
    </asp:Panel>
</asp:View>
<asp:View ID="View3" runat="server" />
</asp:MultiView>
