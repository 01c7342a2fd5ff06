<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.prodmanager" %>
<%@ Register TagPrefix="radE" Namespace="Telerik.WebControls" Assembly="RAD" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="گروه های کالا" OnClick="LinkButton1_Click" CausesValidation="false" />
 | <asp:LinkButton ID="LinkButton2" runat="server" Text="کالاهای گروه" OnClick="LinkButton2_Click" CausesValidation="false" />
 | <asp:ImageButton ID="IB_ViewAll" runat="server" AlternateText="نمایش همه" OnClick="IB_ViewAll_Click" CausesValidation="false" />
 | <asp:ImageButton ID="ImageBtn_New" runat="server" AlternateText="کالای جدید" OnClick="ImageBtn_New_Click" CausesValidation="false" />
 | جستجو: <asp:TextBox ID="Txb_Search" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator14" runat="server" ControlToValidate="Txb_Search" ErrorMessage="*" ValidationGroup="search" />
<asp:ImageButton ID="ImageBtn_Search" runat="server" AlternateText="جستجو" OnClick="ImageBtn_Search_Click" ValidationGroup="search" /></p>
<asp:HiddenField ID="HiddenField_Mode" runat="server" Value="new" />
<asp:HiddenField ID="HiddenField_ID_2" runat="server" Value="0" />
<asp:HiddenField ID="HiddenField_GID_2" runat="server" Value="0" />
<asp:HiddenField ID="HiddenField_ID" runat="server" Value="0" />
<asp:HiddenField ID="HiddenField_GridMode" runat="server" Value="list" />
<asp:HiddenField ID="hf_P_PID" runat="server" Value="0" />
<asp:HiddenField ID="hf_P_GID" runat="server" Value="0" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="5">
<asp:View ID="View1" runat="server">
    <asp:XmlDataSource ID="xmlDataSource" runat="server" EnableCaching="false" XPath="/Menus/Menu">
        <Transform><xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
            <xsl:template match="/Menus"><Menus><xsl:apply-templates select="Menu" /></Menus></xsl:template>
            <xsl:template match="Menu"><Menu Text="{Text}" MenuID="{MenuID}" Url="../default.aspx?current=prodmanager&amp;Sel={MenuID}"><xsl:apply-templates select="Menu" /></Menu></xsl:template>
        </xsl:stylesheet></Transform>
    </asp:XmlDataSource>
    <asp:TreeView ID="TreeView1" runat="server" DataSourceID="xmlDataSource" ShowCheckBoxes="All" ExpandDepth="0">
        <DataBindings><asp:TreeNodeBinding DataMember="Menu" TextField="Text" ValueField="MenuID" NavigateUrlField="Url" /></DataBindings>
    </asp:TreeView>
    <table>
    <tr><td>گروه:</td><td><asp:TextBox ID="txb_Guid" runat="server" ReadOnly="true" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Guid" ErrorMessage="*" ValidationGroup="prod" />
        <asp:HiddenField ID="HiddenField_Guid" runat="server" Value="0" /></td></tr>
    <tr><td>مالیات:</td><td><asp:DropDownList ID="drp_TAX" runat="server" /></td></tr>
    <tr><td>نام کالا:</td><td><asp:TextBox ID="txb_PName" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txb_PName" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>توضیح کوتاه:</td><td><asp:TextBox ID="txb_PSmallDesc" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_PSmallDesc" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>توضیحات:</td><td><radE:RadEditor ID="RadEditor1" runat="server" /></td></tr>
    <tr><td>خانواده:</td><td><asp:TextBox ID="txb_PFamily" runat="server" /></td></tr>
    <tr><td>برند:</td><td><asp:DropDownList ID="Drp_Brands" runat="server" /></td></tr>
    <tr><td>کد انبار:</td><td><asp:TextBox ID="txb_PStoreCode" runat="server" /></td></tr>
    <tr><td>تصویر:</td><td><asp:Image ID="Img_Small" runat="server" Visible="false" />
        <asp:Label ID="lbl_HidLargePic" runat="server" Visible="false" /><asp:Label ID="lbl_HidSmallPic" runat="server" Visible="false" />
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:CheckBox ID="Ch_Resize" runat="server" Text="تغییر اندازه به عرض" Checked="true" /> <asp:TextBox ID="txb_NewImgW" runat="server" />
        <asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="txb_NewImgW" Type="Integer" MinimumValue="1" MaximumValue="5000" ErrorMessage="*" ValidationGroup="prod" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txb_NewImgW" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>فایل پیوست:</td><td><asp:HyperLink ID="Hlink_Attach" runat="server" Visible="false" />
        <asp:LinkButton ID="lb_DeleteAttachFile" runat="server" Text="حذف فایل" OnClick="lb_DeleteAttachFile_Click" CausesValidation="false" />
        <asp:Label ID="lbl_HidAttach" runat="server" Visible="false" Text="nofile" /> <asp:FileUpload ID="FileUpload3" runat="server" /></td></tr>
    <tr><td>قابل فروش:</td><td><asp:CheckBox ID="Ch_SaleStatus" runat="server" /></td></tr>
    <tr><td>لینک پستی:</td><td><asp:TextBox ID="txb_PostalLink" runat="server" /></td></tr>
    <tr><td>قیمت:</td><td><asp:TextBox ID="txb_PPPrice" runat="server" Text="0" />
        <asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txb_PPPrice" Type="Double" MinimumValue="0" MaximumValue="999999999999" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>قیمت قبلی:</td><td><asp:TextBox ID="txb_OldPrice" runat="server" />
        <asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="txb_OldPrice" Type="Double" MinimumValue="0" MaximumValue="999999999999" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>کنترل موجودی:</td><td><asp:CheckBox ID="ch_QtyCheck" runat="server" /></td></tr>
    <tr><td>موجودی:</td><td><asp:TextBox ID="txb_Qty" runat="server" Text="100" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ControlToValidate="txb_Qty" ErrorMessage="*" ValidationGroup="prod" />
        <asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="txb_Qty" Type="Integer" MinimumValue="0" MaximumValue="999999999" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>نمایش:</td><td><asp:CheckBox ID="Ch_Home" runat="server" Text="صفحه اول" /> <asp:CheckBox ID="CH_Selected" runat="server" Text="منتخب" />
        <asp:CheckBox ID="ch_Special" runat="server" Text="ویژه" /> <asp:CheckBox ID="ch_Active" runat="server" Text="فعال" Checked="true" /></td></tr>
    <tr><td>بازدید:</td><td><asp:TextBox ID="txb_VisitCount" runat="server" Text="100" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txb_VisitCount" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>اولویت:</td><td><asp:TextBox ID="txb_Priority" runat="server" Text="1" />
        <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txb_Priority" Type="Integer" MinimumValue="0" MaximumValue="99999" ErrorMessage="*" ValidationGroup="prod" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" ControlToValidate="txb_Priority" ErrorMessage="*" ValidationGroup="prod" /></td></tr>
    <tr><td>توضیحات سئو:</td><td><asp:TextBox ID="txb_Description" runat="server" /></td></tr>
    <tr><td>کلمات کلیدی:</td><td><asp:TextBox ID="txb_Keyword" runat="server" /></td></tr>
    </table>
    <table id="TblProperty" runat="server"></table>
    <asp:Button ID="Btn_Insert" runat="server" Text="ثبت" OnClick="Btn_Insert_Click" ValidationGroup="prod" />
    <asp:Button ID="Btn_CancelProd1" runat="server" Text="انصراف" OnClick="Btn_CancelGallery_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View2" runat="server">
    <p>گروه: <asp:Label ID="lbl_ProdGName" runat="server" />
    <asp:ImageButton ID="ImgBtn_NewProdHere" runat="server" AlternateText="کالای جدید در این گروه" OnClick="ImgBtn_NewProdHere_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_DelAll" runat="server" AlternateText="حذف انتخاب شده ها" OnClick="ImageBtn_DelAll_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="ثبت اولویت ها" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" /></p>
    <asp:GridView ID="Grid_News" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="30" OnPageIndexChanging="Grid_News_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="Ch_Select" runat="server" /><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("ProductID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Name" HeaderText="نام" />
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PPrice" HeaderText="قیمت" />
            <asp:BoundField DataField="CurrentCount" HeaderText="موجودی" />
            <asp:TemplateField><ItemTemplate>
                <asp:LinkButton ID="lb_Edit" runat="server" Text="ویرایش" OnCommand="SetEdit" CommandArgument='<%# Eval("ProductID") %>' CausesValidation="false" />
                <asp:LinkButton ID="lb_Group" runat="server" Text="تغییر گروه" OnCommand="UpdateGuID" CommandArgument='<%# Eval("ProductID") %>' CausesValidation="false" />
                <asp:LinkButton ID="lb_Gall" runat="server" Text="تصاویر" OnCommand="SetGall" CommandArgument='<%# Eval("ProductID") %>' CausesValidation="false" />
                <asp:LinkButton ID="lb_Files" runat="server" Text="فایل ها" OnCommand="SetGall2" CommandArgument='<%# Eval("ProductID") %>' CausesValidation="false" />
                <asp:LinkButton ID="lb_Del" runat="server" Text="حذف" OnCommand="delnews" CommandArgument='<%# Eval("ProductID") %>' CausesValidation="false" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View4" runat="server"><p>عملیات انجام نشد.</p></asp:View>
<asp:View ID="View6" runat="server">
    <p>گروه جدید: <asp:DropDownList ID="Drp_Parent" runat="server" />
    <asp:Button ID="Btn_UpdateGiD" runat="server" Text="تغییر گروه" OnClick="Btn_UpdateGiD_Click" CausesValidation="false" />
    <asp:Button ID="Button1" runat="server" Text="انصراف" OnClick="Btn_CancelGallery_Click" CausesValidation="false" /></p>
</asp:View>
<asp:View ID="View5" runat="server">
    <p>تصاویر <asp:Label ID="lbl_GallProdName" runat="server" /></p>
    <asp:HiddenField ID="HiddenFieldPid_Gall" runat="server" /><asp:HiddenField ID="HiddenField_Count_Gall_Col" runat="server" Value="4" />
    <p><asp:FileUpload ID="FileUpload4" runat="server" /> عرض: <asp:TextBox ID="txb_GallImgW" runat="server" />
    <asp:RangeValidator ID="RangeValidator6" runat="server" ControlToValidate="txb_GallImgW" Type="Integer" MinimumValue="1" MaximumValue="5000" ErrorMessage="*" ValidationGroup="gall" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator15" runat="server" ControlToValidate="txb_GallImgW" ErrorMessage="*" ValidationGroup="gall" />
    توضیح: <asp:TextBox ID="txb_GallDesc" runat="server" />
    <asp:Button ID="Btn_InsertGallery" runat="server" Text="افزودن" OnClick="Btn_InsertGallery_Click" ValidationGroup="gall" />
    <asp:Button ID="Btn_CancelGallery" runat="server" Text="بازگشت" OnClick="Btn_CancelGallery_Click" CausesValidation="false" /></p>
    <asp:DataList ID="DataList_Gall" runat="server" RepeatDirection="Horizontal"><ItemTemplate>
        <asp:Image ID="Img_Gall" runat="server" ImageUrl='<%# "../../smallpic/" + Eval("SmallPic") %>' /><br /><%# Eval("PicDesc") %>
        <asp:LinkButton ID="lb_DelPic" runat="server" Text="حذف" OnCommand="Delete_Pic" CommandArgument='<%# Eval("id") %>' CausesValidation="false" />
    </ItemTemplate></asp:DataList>
</asp:View>
<asp:View ID="View7" runat="server">
    <asp:XmlDataSource ID="xmlDataSource1" runat="server" EnableCaching="false" />
    <asp:TreeView ID="TreeView2" runat="server" />
    <asp:GridView ID="gvEmployeeDetails" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gvEmployeeDetails_OnRowDataBound" OnRowCreated="GridView1_RowCreated">
        <Columns><asp:TemplateField><ItemTemplate>
            <asp:Label ID="lblEmpID" runat="server" Text='<%# Eval("MenuID") %>' Visible="false" />
            <a href='?current=prodmanager&amp;Sel=<%# Eval("MenuID") %>'><%# Eval("Text") %></a>
            <asp:LinkButton ID="lb_New" runat="server" Text="+" OnCommand="InsertNewProd" CommandName='<%# Eval("Text") %>' CommandArgument='<%# Eval("MenuID") %>' CausesValidation="false" />
            <asp:GridView ID="gv_Child" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child_OnRowDataBound" OnRowCreated="GridView2_RowCreated">
                <Columns><asp:TemplateField><ItemTemplate>
                    <asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' Visible="false" />
                    <a href='?current=prodmanager&amp;Sel=<%# Eval("MenuID") %>'><%# Eval("Text") %></a>
                    <asp:LinkButton ID="lb_New" runat="server" Text="+" OnCommand="InsertNewProd" CommandName='<%# Eval("Text") %>' CommandArgument='<%# Eval("MenuID") %>' CausesValidation="false" />
                    <asp:GridView ID="gv_Child02" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child02_OnRowDataBound" OnRowCreated="GridView3_RowCreated">
                        <Columns><asp:TemplateField><ItemTemplate>
                            <asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' Visible="false" />
                            <a href='?current=prodmanager&amp;Sel=<%# Eval("MenuID") %>'><%# Eval("Text") %></a>
                            <asp:LinkButton ID="lb_New" runat="server" Text="+" OnCommand="InsertNewProd" CommandName='<%# Eval("Text") %>' CommandArgument='<%# Eval("MenuID") %>' CausesValidation="false" />
                            <asp:GridView ID="gv_Child03" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child03_OnRowDataBound" OnRowCreated="GridView4_RowCreated">
                                <Columns><asp:TemplateField><ItemTemplate>
                                    <asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' Visible="false" />
                                    <a href='?current=prodmanager&amp;Sel=<%# Eval("MenuID") %>'><%# Eval("Text") %></a>
                                    <asp:LinkButton ID="lb_New" runat="server" Text="+" OnCommand="InsertNewProd" CommandName='<%# Eval("Text") %>' CommandArgument='<%# Eval("MenuID") %>' CausesValidation="false" />
                                    <asp:GridView ID="gv_Child04" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child04_OnRowDataBound" OnRowCreated="GridView5_RowCreated">
                                        <Columns><asp:TemplateField><ItemTemplate>
                                            <asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' Visible="false" />
                                            <a href='?current=prodmanager&amp;Sel=<%# Eval("MenuID") %>'><%# Eval("Text") %></a>
                                            <asp:LinkButton ID="lb_New" runat="server" Text="+" OnCommand="InsertNewProd" CommandName='<%# Eval("Text") %>' CommandArgument='<%# Eval("MenuID") %>' CausesValidation="false" />
                                            <asp:GridView ID="gv_NestedChild" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowCreated="GridView6_RowCreated">
                                                <Columns><asp:TemplateField><ItemTemplate>
                                                    <a href='?current=prodmanager&amp;Sel=<%# Eval("MenuID") %>'><%# Eval("Text") %></a>
                                                    <asp:LinkButton ID="lb_New" runat="server" Text="+" OnCommand="InsertNewProd" CommandName='<%# Eval("Text") %>' CommandArgument='<%# Eval("MenuID") %>' CausesValidation="false" />
                                                </ItemTemplate></asp:TemplateField></Columns>
                                            </asp:GridView>
                                        </ItemTemplate></asp:TemplateField></Columns>
                                    </asp:GridView>
                                </ItemTemplate></asp:TemplateField></Columns>
                            </asp:GridView>
                        </ItemTemplate></asp:TemplateField></Columns>
                    </asp:GridView>
                </ItemTemplate></asp:TemplateField></Columns>
            </asp:GridView>
        </ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
</asp:View>
</asp:MultiView>
