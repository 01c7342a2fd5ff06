<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.Tax" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="نرخ های مالیات" OnClick="LinkButton1_Click" CausesValidation="false" />
 | <asp:LinkButton ID="LinkButton2" runat="server" Text="بازگشت" OnClick="LinkButton2_Click" CausesValidation="false" />
 | <asp:ImageButton ID="ImageBtn_New" runat="server" AlternateText="جدید" OnClick="ImageBtn_New_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1" runat="server">
    <asp:ImageButton ID="ImageBtn_CatgUpdate" runat="server" AlternateText="ثبت تغییرات" OnClick="ImageBtn_CatgUpdate_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_Catg" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="30" OnPageIndexChanging="Grid_Catg_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField HeaderText="نام"><ItemTemplate><asp:Label ID="lbl_T12" runat="server" Text='<%# Eval("Id") %>' Visible="false" />
                <asp:TextBox ID="txb_CategoryName" runat="server" Text='<%# Eval("CategoryName") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="درصد"><ItemTemplate><asp:TextBox ID="txb_Status" runat="server" Text='<%# Eval("Status") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate>
                <asp:LinkButton ID="lb_Edit" runat="server" Text="ویرایش" OnCommand="editCatg" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
                <asp:LinkButton ID="lb_Del" runat="server" Text="حذف" OnCommand="delcard" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p>نام: <asp:TextBox ID="Txb_CatgName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="Txb_CatgName" ErrorMessage="*" ValidationGroup="tax" />
    درصد: <asp:TextBox ID="Txb_Percentage" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="Txb_Percentage" ErrorMessage="*" ValidationGroup="tax" />
    <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="Txb_Percentage" Type="Integer" MinimumValue="0" MaximumValue="100" ErrorMessage="0-100" ValidationGroup="tax" />
    <asp:Button ID="Btn_InsertCatg" runat="server" Text="ثبت" OnClick="Btn_InsertCatg_Click" ValidationGroup="tax" /></p>
    <asp:HiddenField ID="HiddenField_Catg" runat="server" Value="new" /><asp:HiddenField ID="HiddenField_CatId" runat="server" />
</asp:View>
<asp:View ID="View2" runat="server"></asp:View>
</asp:MultiView>
