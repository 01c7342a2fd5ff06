<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.DelivType" %>
<p><asp:LinkButton ID="LinkButton2" runat="server" Text="هزینه های ارسال" OnClick="LinkButton2_Click" CausesValidation="false" />
 | <asp:LinkButton ID="LinkButton1" runat="server" Text="مقصد جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
 | <asp:LinkButton ID="LinkButton3" runat="server" Text="روش های ارسال" OnClick="LinkButton3_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" /><asp:HiddenField ID="HiddenField_Catg" runat="server" Value="new" />
<asp:HiddenField ID="HiddenField_CatId" runat="server" /><asp:HiddenField ID="HiddenField_Id" runat="server" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1" runat="server">
    <asp:ImageButton ID="ImageBtn_New" runat="server" AlternateText="جدید" OnClick="ImageBtn_New_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_DelAll" runat="server" AlternateText="حذف انتخاب شده ها" OnClick="ImageBtn_DelAll_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="بازخوانی" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_Catg" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="30" OnPageIndexChanging="Grid_Catg_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="Ch_Select" runat="server" /><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("DeliveryId") %>' Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="DeliveryName" HeaderText="روش" />
            <asp:HyperLinkField DataTextField="DeliveryAddress" DataNavigateUrlFields="DeliveryId" DataNavigateUrlFormatString="?current=DelivType&amp;delivtypehgfdid={0}" HeaderText="مقصد" />
            <asp:BoundField DataField="DeliveryPrice" HeaderText="هزینه" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lb_Del" runat="server" Text="حذف" OnCommand="delcard" CommandArgument='<%# Eval("DeliveryId") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View2" runat="server">
    <p>روش ارسال: <asp:DropDownList ID="Drp_Types" runat="server" /></p>
    <p>مقصد: <asp:TextBox ID="Txb_Addr" runat="server" /></p>
    <p>هزینه (ریال): <asp:TextBox ID="Txb_Price" runat="server" /></p>
    <p>توضیح: <asp:TextBox ID="Txb_Desc" runat="server" TextMode="MultiLine" /></p>
    <asp:Button ID="Btn_InsertDeliType" runat="server" Text="ثبت" OnClick="Btn_InsertDeliType_Click" />
</asp:View>
<asp:View ID="View3" runat="server">
    <asp:ImageButton ID="ImageBtn_CatgUpdate" runat="server" AlternateText="ثبت تغییرات" OnClick="ImageBtn_CatgUpdate_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_Catg0" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="30" OnPageIndexChanging="Grid_Catg0_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField HeaderText="نام"><ItemTemplate><asp:Label ID="lbl_T14" runat="server" Text='<%# Eval("Id") %>' Visible="false" />
                <asp:TextBox ID="txb_CategoryName" runat="server" Text='<%# Eval("CategoryName") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="پیش فرض"><ItemTemplate><asp:CheckBox ID="Ch_Status" runat="server" Checked='<%# Convert.ToBoolean(Eval("Status")) %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate>
                <asp:LinkButton ID="lb_Edit" runat="server" Text="ویرایش" OnCommand="editCatg" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
                <asp:LinkButton ID="lb_Del" runat="server" Text="حذف" OnCommand="delcard2" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p>نام: <asp:TextBox ID="Txb_CatgName" runat="server" /> <asp:CheckBox ID="ch_StatusCatg" runat="server" Text="پیش فرض" />
    <asp:Button ID="Btn_InsertCatg" runat="server" Text="ثبت" OnClick="Btn_InsertCatg_Click" /></p>
</asp:View>
</asp:MultiView>
