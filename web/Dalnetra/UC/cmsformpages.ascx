<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.cmsformpages" %>
<h2>فیلدهای فرم صفحات</h2>
<p><asp:LinkButton ID="btn_SelectGroup" runat="server" Text="انتخاب صفحه" OnClick="btn_SelectGroup_Click" CausesValidation="false" /> |
<asp:LinkButton ID="btn_SelectProperty0" runat="server" Text="فیلدهای صفحه" OnClick="btn_SelectProperty_Click" CausesValidation="false" /> |
<asp:LinkButton ID="btn_NewProperty0" runat="server" Text="فیلد جدید" OnClick="btn_NewProperty_Click" CausesValidation="false" /></p>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
<p>صفحه: <asp:Label ID="lbl_view6Group1" runat="server" /> <asp:Label ID="Lbl_HiddenCode" runat="server" Visible="false" /></p>
<asp:HiddenField ID="HiddenField_MenuID" runat="server" />
<asp:HiddenField ID="HiddenField_ID" runat="server" />
<asp:HiddenField ID="HiddenField_Mode" runat="server" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="ID" OnRowDeleting="GridView1_RowDeleting" OnDataBound="GridView1_DataBound">
    <Columns>
        <asp:BoundField DataField="Special" HeaderText="فیلد" />
        <asp:TemplateField HeaderText="نوع"><ItemTemplate><asp:Label ID="lbl_TType" runat="server" Text='<%# Eval("Type") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="اجباری"><ItemTemplate><asp:Label ID="lbl_Validator" runat="server" Visible="true" Text='<%# Eval("Validator") %>' OnDataBinding="lbl_Validator_DataBinding" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate>
            <asp:LinkButton ID="lb_Values" runat="server" Text="مقادیر" CommandArgument='<%# Eval("ID") %>' OnCommand="setdetail" CausesValidation="false" />
            <asp:LinkButton ID="btn_EditField" runat="server" Text="ویرایش" CommandArgument='<%# Eval("ID") %>' OnCommand="btn_EditField_Command" CausesValidation="false" />
            <asp:ImageButton ID="Img_Del" runat="server" AlternateText="حذف" CommandName="Delete" CausesValidation="false" />
        </ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Button ID="btn_editAns" runat="server" Text="مقادیر فیلد" OnClick="btn_editAns_Click" CausesValidation="false" />
<asp:Button ID="btn_AddAnswers" runat="server" Text="افزودن مقدار" OnClick="btn_AddAnswers_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View2" runat="server">
<asp:Label ID="lbl_Path" runat="server" Visible="false" />
<asp:ImageButton ID="ImageBtn_DelSelected" runat="server" AlternateText="حذف صفحات انتخاب شده" OnClick="ImageBtn_DelSelected_Click" CausesValidation="false" />
<asp:XmlDataSource ID="xmlDataSource" runat="server" XPath="/Menus/Menu" EnableCaching="false"><Transform><xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/Menus"><Menus><xsl:apply-templates select="Menu" /></Menus></xsl:template>
<xsl:template match="Menu"><Menu Text="{Text}" MenuID="{MenuID}" Url="../?current=cmspages&amp;Sel={MenuID}"><xsl:apply-templates select="Menu" /></Menu></xsl:template>
</xsl:stylesheet></Transform></asp:XmlDataSource>
<asp:TreeView ID="TreeView1" runat="server" DataSourceID="xmlDataSource" ShowCheckBoxes="All" ExpandDepth="-1" OnTreeNodeCheckChanged="TreeView1_TreeNodeCheckChanged">
    <DataBindings><asp:TreeNodeBinding DataMember="Menu" TextField="Text" ValueField="MenuID" NavigateUrlField="Url" /></DataBindings>
</asp:TreeView>
</asp:View>
<asp:View ID="View3" runat="server">
<p>صفحات: <asp:Label ID="lblGroupsName" runat="server" /> <asp:Label ID="lbl_group" runat="server" /></p>
<p>صفحه: <asp:TextBox ID="txb_Tree" runat="server" ReadOnly="true" /> <asp:TextBox ID="txb_Tree_Guid" runat="server" ReadOnly="true" /></p>
<p>نام فیلد: <asp:TextBox ID="txbSpeciality" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txbSpeciality" ErrorMessage="*" ValidationGroup="field" /></p>
<p>نوع: <asp:DropDownList ID="drp_type" runat="server">
    <asp:ListItem Value="1" Text="لیست کشویی" /><asp:ListItem Value="2" Text="متن چند خطی" /><asp:ListItem Value="3" Text="چک باکس" /><asp:ListItem Value="4" Text="متن" />
</asp:DropDownList>
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="drp_type" ErrorMessage="*" ValidationGroup="field" /></p>
<p>اجباری: <asp:DropDownList ID="drp_Validator" runat="server"><asp:ListItem Value="0" Text="خیر" /><asp:ListItem Value="1" Text="بلی" /></asp:DropDownList></p>
<p>راهنما: <asp:TextBox ID="txb_tooltip" runat="server" /> لینک: <asp:TextBox ID="txb_url" runat="server" /></p>
<asp:Button ID="btn_submit0" runat="server" Text="ثبت فیلد" OnClick="btn_submit_Click" ValidationGroup="field" />
<asp:Button ID="btn_addAnsw" runat="server" Text="مقادیر" OnClick="btn_addAnsw_Click" CausesValidation="false" />
<asp:Label ID="lblHiddenType" runat="server" Visible="false" /><asp:Label ID="lblSpecialID" runat="server" Visible="false" />
<asp:HiddenField ID="hf_EditID" runat="server" />
</asp:View>
<asp:View ID="View6" runat="server">
<p>صفحه: <asp:Label ID="lbl_view6Group0" runat="server" /> <asp:Label ID="lbl_view6Group" runat="server" /> فیلد: <asp:Label ID="lbl_View6Specialty" runat="server" /></p>
<asp:BulletedList ID="BulletedList1" runat="server" />
<p>مقدار جدید: <asp:TextBox ID="txb_subSpecial" runat="server" />
<asp:Button ID="btn_add" runat="server" Text="افزودن" OnClick="btn_add_Click" CausesValidation="false" />
<asp:Button ID="btnValueForGroups" runat="server" Text="افزودن و ادامه" OnClick="btnValueForGroups_Click" CausesValidation="false" /></p>
<p>نمونه: <asp:DropDownList ID="drp_sample" runat="server" /> <asp:Label ID="Label1" runat="server" Text="این فیلد مقدار ندارد" /></p>
<asp:GridView ID="GridView3" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField HeaderText="مقدار"><ItemTemplate>
            <asp:TextBox ID="TextBoxValue" runat="server" Text='<%# Eval("Value") %>' />
            <asp:Label ID="LabelID" runat="server" Text='<%# Eval("ID") %>' Visible="false" />
            <asp:LinkButton ID="lb_DelValue" runat="server" Text="حذف" CommandArgument='<%# Eval("ID") %>' OnCommand="lb_DelValue_Command" CausesValidation="false" />
        </ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="ثبت تغییرات" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" />
</asp:View>
</asp:MultiView>
