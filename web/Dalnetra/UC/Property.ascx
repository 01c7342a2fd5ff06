<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.Property" %>
<p><asp:LinkButton ID="btn_SelectGroup" runat="server" Text="انتخاب گروه" OnClick="btn_SelectGroup_Click" CausesValidation="false" />
 | <asp:LinkButton ID="btn_SelectProperty" runat="server" Text="ویژگی های گروه" OnClick="btn_SelectProperty_Click" CausesValidation="false" />
 | <asp:LinkButton ID="btn_NewProperty" runat="server" Text="ویژگی جدید" OnClick="btn_NewProperty_Click" CausesValidation="false" /></p>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
    <p>ویژگی های گروه <asp:Label ID="lbl_view6Group1" runat="server" /> <asp:Label ID="Lbl_HiddenCode" runat="server" Visible="false" />
    <asp:ImageButton ID="ImageBtn_UpdateRow0" runat="server" AlternateText="ثبت تغییرات" OnClick="ImageBtn_UpdateRow1_Click" CausesValidation="false" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="ID" OnRowDeleting="GridView1_RowDeleting" OnDataBound="GridView1_DataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lbl_TType" runat="server" Text='<%# Eval("Type") %>' Visible="false" />
                <asp:ImageButton ID="Img_Del" runat="server" AlternateText="حذف" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lb_Values" runat="server" Text="مقادیر" OnCommand="setdetail" CommandArgument='<%# Eval("ID") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="GroupName" HeaderText="گروه" />
            <asp:TemplateField HeaderText="ویژگی"><ItemTemplate><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("ID") %>' Visible="false" />
                <asp:TextBox ID="txb_Prop" runat="server" Text='<%# Eval("Special") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="نوع"><ItemTemplate><asp:DropDownList ID="drp_typeGrid" runat="server" SelectedValue='<%# Eval("Type") %>'>
                <asp:ListItem Value="1" Text="لیست کشویی" /><asp:ListItem Value="2" Text="متن چند خطی" /><asp:ListItem Value="3" Text="چک باکس" /><asp:ListItem Value="4" Text="متن" />
            </asp:DropDownList></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btn_addAnsw" runat="server" Text="مقادیر" OnClick="btn_addAnsw_Click" CausesValidation="false" />
    <asp:Button ID="btn_editAns" runat="server" Text="ویرایش مقادیر" OnClick="btn_editAns_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:Label ID="lbl_Path" runat="server" Visible="false" />
    <asp:XmlDataSource ID="xmlDataSource" runat="server" EnableCaching="false" XPath="/Menus/Menu">
        <Transform><xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
            <xsl:template match="/Menus"><Menus><xsl:apply-templates select="Menu" /></Menus></xsl:template>
            <xsl:template match="Menu"><Menu Text="{Text}" MenuID="{MenuID}"><xsl:apply-templates select="Menu" /></Menu></xsl:template>
        </xsl:stylesheet></Transform>
    </asp:XmlDataSource>
    <asp:TreeView ID="TreeView1" runat="server" DataSourceID="xmlDataSource" ShowCheckBoxes="All" OnTreeNodeCheckChanged="TreeView1_TreeNodeCheckChanged">
        <DataBindings><asp:TreeNodeBinding DataMember="Menu" TextField="Text" ValueField="MenuID" SelectAction="None" /></DataBindings>
    </asp:TreeView>
</asp:View>
<asp:View ID="View3" runat="server">
    <p>گروه ها: <asp:Label ID="lblGroupsName" runat="server" /> <asp:Label ID="lbl_group" runat="server" />
    <asp:TextBox ID="txb_Tree_Guid" runat="server" Visible="false" /><asp:TextBox ID="txb_Tree" runat="server" Visible="false" /></p>
    <p>ویژگی: <asp:TextBox ID="txbSpeciality" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txbSpeciality" ErrorMessage="*" ValidationGroup="prop" /></p>
    <p>نوع: <asp:DropDownList ID="drp_type" runat="server">
        <asp:ListItem Value="1" Text="لیست کشویی" /><asp:ListItem Value="2" Text="متن چند خطی" /><asp:ListItem Value="3" Text="چک باکس" /><asp:ListItem Value="4" Text="متن" />
    </asp:DropDownList>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="drp_type" ErrorMessage="*" ValidationGroup="prop" /></p>
    <p>نمایش در جدول: <asp:DropDownList ID="Drp_ShowInTable" runat="server"><asp:ListItem Value="1" Text="بله" /><asp:ListItem Value="0" Text="خیر" /></asp:DropDownList>
    نمایش در جستجو: <asp:DropDownList ID="Drp_ShowInSearch" runat="server"><asp:ListItem Value="1" Text="بله" /><asp:ListItem Value="0" Text="خیر" /></asp:DropDownList></p>
    <asp:Label ID="lblHiddenType" runat="server" Visible="false" /><asp:Label ID="lblSpecialID" runat="server" Visible="false" />
    <asp:Button ID="btn_submit0" runat="server" Text="ثبت" OnClick="btn_submit_Click" ValidationGroup="prop" />
    <asp:Button ID="btn_AddAnswers" runat="server" Text="افزودن مقادیر" OnClick="btn_AddAnswers_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View6" runat="server">
    <p>گروه <asp:Label ID="lbl_view6Group0" runat="server" /> <asp:Label ID="lbl_view6Group" runat="server" />، ویژگی <asp:Label ID="lbl_View6Specialty" runat="server" /></p>
    <asp:BulletedList ID="BulletedList1" runat="server" />
    <p>مقدار: <asp:TextBox ID="txb_subSpecial" runat="server" />
    <asp:Button ID="btn_add" runat="server" Text="افزودن" OnClick="btn_add_Click" CausesValidation="false" />
    <asp:Button ID="btnValueForGroups" runat="server" Text="افزودن به گروه" OnClick="btnValueForGroups_Click" CausesValidation="false" /></p>
    <p>نمونه: <asp:DropDownList ID="drp_sample" runat="server" /> <asp:Label ID="Label1" runat="server" Text="این ویژگی مقدار از پیش تعیین شده ندارد" /></p>
    <asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="ثبت مقادیر" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" />
    <asp:GridView ID="GridView3" runat="server" AutoGenerateColumns="false">
        <Columns><asp:TemplateField HeaderText="مقدار"><ItemTemplate>
            <asp:Label ID="LabelID" runat="server" Text='<%# Eval("ID") %>' Visible="false" /><asp:TextBox ID="TextBoxValue" runat="server" Text='<%# Eval("Value") %>' />
            <asp:LinkButton ID="lb_DelValue" runat="server" Text="حذف" OnCommand="lb_DelValue_Command" CommandArgument='<%# Eval("ID") %>' CausesValidation="false" />
        </ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
</asp:View>
</asp:MultiView>
