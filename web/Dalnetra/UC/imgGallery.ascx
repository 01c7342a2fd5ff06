<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.imgGallery" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="عکس جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton3" runat="server" Text="گروه ها" OnClick="LinkButton3_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" /><asp:Label ID="lbl_GroupName" runat="server" />
<asp:HiddenField ID="HiddenField_Id" runat="server" /><asp:HiddenField ID="HiddenField_Mode" runat="server" Value="new" />
<asp:HiddenField ID="HiddenField_SPic" runat="server" /><asp:HiddenField ID="HiddenField_LPic" runat="server" />
<asp:HiddenField ID="HiddenField_Count_Gall_Col" runat="server" Value="4" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1" runat="server">
    <p>گروه: <asp:DropDownList ID="Drp_Groups" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Drp_Groups_SelectedIndexChanged" /></p>
    <asp:DataList ID="DataList_Gall" runat="server">
        <ItemTemplate><img src='../files/<%# Eval("SmallPic") %>' alt='<%# Eval("PicName") %>' /><br /><%# Eval("PicName") %>
            <asp:LinkButton ID="LB_Edit" runat="server" Text="ویرایش" OnCommand="EditFile" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
            <asp:LinkButton ID="LB_Del" runat="server" Text="حذف" OnCommand="DelFile" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" /></ItemTemplate>
    </asp:DataList>
</asp:View>
<asp:View ID="View5" runat="server">
    <asp:LinkButton ID="LinkButton_New" runat="server" Text="عکس جدید" OnClick="LinkButton_New_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View4" runat="server">
    <asp:ImageButton ID="ImageBtn_CatgUpdate" runat="server" AlternateText="ثبت تغییرات" OnClick="ImageBtn_CatgUpdate_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_Catg" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="Grid_Catg_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField HeaderText="نام"><ItemTemplate><asp:TextBox ID="txb_CategoryName" runat="server" Text='<%# Eval("CategoryName") %>' /><asp:Label ID="lbl_T12" runat="server" Text='<%# Eval("Id") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LB_Edit" runat="server" Text="ویرایش" OnCommand="editCatg" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
                <asp:LinkButton ID="LB_Del" runat="server" Text="حذف" OnCommand="delcard" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p>نام گروه: <asp:TextBox ID="Txb_CatgName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="Txb_CatgName" ErrorMessage="*" ValidationGroup="c" />
    <asp:Button ID="Btn_InsertCatg" runat="server" Text="ثبت" OnClick="Btn_InsertCatg_Click" ValidationGroup="c" />
    <asp:Button ID="Button1" runat="server" Text="انصراف" OnClick="LinkButton3_Click" CausesValidation="false" /></p>
    <asp:HiddenField ID="HiddenField_Catg" runat="server" Value="new" /><asp:HiddenField ID="HiddenField_CatId" runat="server" />
</asp:View>
<asp:View ID="View6" runat="server">
    <p><asp:Label ID="lbl_Status" runat="server" /></p>
    <p>گروه: <asp:DropDownList ID="Drp_Groups2" runat="server" /></p>
    <p>نام: <asp:TextBox ID="txb_FName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_FName" ErrorMessage="*" ValidationGroup="g" /></p>
    <p><asp:Image ID="Img_Small" runat="server" /> عکس: <asp:FileUpload ID="FileUpload1" runat="server" /></p>
    <p>عرض عکس کوچک: <asp:TextBox ID="txb_GallImgW" runat="server" /><asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="txb_GallImgW" Type="Integer" MinimumValue="1" MaximumValue="5000" ErrorMessage="*" ValidationGroup="g" /><asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txb_GallImgW" ErrorMessage="*" ValidationGroup="g" /></p>
    <p><asp:CheckBox ID="Ch_ShowPlace" runat="server" Text="نمایش در صفحه اول" /></p>
    <p>اولویت: <asp:TextBox ID="txb_Priority" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txb_Priority" ErrorMessage="*" ValidationGroup="g" /></p>
    <p>توضیح: <asp:TextBox ID="txb_Desc" runat="server" TextMode="MultiLine" /></p>
    <asp:HiddenField ID="HiddenField_GDate" runat="server" />
    <asp:Button ID="btn_Insert" runat="server" OnClick="btn_Insert_Click" ValidationGroup="g" />
    <asp:Button ID="btn_Cancel" runat="server" Text="انصراف" OnClick="btn_Cancel_Click" CausesValidation="false" />
</asp:View>
</asp:MultiView>
