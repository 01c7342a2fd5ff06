<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.Brands" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="برند جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
 | <asp:LinkButton ID="LinkButton2" runat="server" Text="فهرست برندها" OnClick="LinkButton2_Click" CausesValidation="false" /></p>
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="1">
<asp:View ID="View1" runat="server">
    <p>لوگو: <asp:FileUpload ID="FileUpload1" runat="server" /></p>
    <p>نام: <asp:TextBox ID="txb_Name" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Name" ErrorMessage="*" ValidationGroup="new" /></p>
    <p><asp:CheckBox ID="Ch_Status" runat="server" Text="فعال" /></p>
    <asp:Button ID="Btn_Insert" runat="server" Text="ثبت" OnClick="Btn_Insert_Click" ValidationGroup="new" />
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="ثبت وضعیت ها" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="30" OnPageIndexChanging="GridView1_PageIndexChanging1" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField HeaderText="فعال"><ItemTemplate><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("id") %>' Visible="false" />
                <asp:CheckBox ID="Ch_Select" runat="server" Checked='<%# Convert.ToBoolean(Eval("Status")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="لوگو"><ItemTemplate><asp:Image ID="Img_Logo" runat="server" ImageUrl='<%# "../../eimg/" + Eval("SmallPic") %>' /></ItemTemplate></asp:TemplateField>
            <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="id" DataNavigateUrlFormatString="?current=Brands&amp;adhgsfdid={0}" HeaderText="نام" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lb_Del" runat="server" Text="حذف" OnCommand="delnews" CommandArgument='<%# Eval("id") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View3" runat="server">
    <p><asp:Image ID="Img_Ads" runat="server" /> <asp:FileUpload ID="FileUpload2" runat="server" /></p>
    <p>نام: <asp:TextBox ID="txb_EName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_EName" ErrorMessage="*" ValidationGroup="edit" /></p>
    <p><asp:CheckBox ID="Ch_StatusE" runat="server" Text="فعال" /></p>
    <asp:Label ID="lbl_HidID" runat="server" Visible="false" /><asp:Label ID="lbl_HidImgUrl" runat="server" Visible="false" />
    <asp:Button ID="Btn_Update" runat="server" Text="ثبت تغییرات" OnClick="Btn_Update_Click" ValidationGroup="edit" />
</asp:View>
<asp:View ID="View4" runat="server"><p>عملیات انجام نشد.</p></asp:View>
</asp:MultiView>
