<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.menubuilder" %>
<h2>منوساز</h2>
<asp:ImageButton ID="ImageBtn_NewRootNode" runat="server" AlternateText="منوی جدید" OnClick="ImageBtn_NewRootNode_Click" />
<asp:ImageButton ID="ImageBtn_DelSelected" runat="server" AlternateText="حذف انتخاب شده ها" OnClick="ImageBtn_DelSelected_Click" />
<asp:XmlDataSource ID="xmlDataSource" runat="server" XPath="/Menus/Menu" EnableCaching="false"><Transform><xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/Menus"><Menus><xsl:apply-templates select="Menu" /></Menus></xsl:template>
<xsl:template match="Menu"><Menu Text="{Text}" MenuID="{MenuID}" Url="../default.aspx?current=menubuilder&amp;Sel={MenuID}"><xsl:apply-templates select="Menu" /></Menu></xsl:template>
</xsl:stylesheet></Transform></asp:XmlDataSource>
<asp:TreeView ID="TreeView1" runat="server" DataSourceID="xmlDataSource" ShowCheckBoxes="All" ExpandDepth="-1">
    <DataBindings><asp:TreeNodeBinding DataMember="Menu" TextField="Text" ValueField="MenuID" NavigateUrlField="Url" /></DataBindings>
</asp:TreeView>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View0" runat="server" />
<asp:View ID="View1" runat="server">
<p>سرشاخه: <asp:DropDownList ID="Drp_Parent" runat="server" /></p>
<p>نام: <asp:TextBox ID="Txb_Name" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Txb_Name" ErrorMessage="*" ValidationGroup="menu" /></p>
<p>اولویت: <asp:TextBox ID="Txb_Priority" runat="server" Text="1" /></p>
<p>وضعیت: <asp:DropDownList ID="Drp_Status" runat="server"><asp:ListItem Value="1" Text="فعال" /><asp:ListItem Value="0" Text="غیر فعال" /></asp:DropDownList></p>
<p>نوع: <asp:DropDownList ID="Drp_Type" runat="server"><asp:ListItem Value="100" Text="صفحه" /><asp:ListItem Value="101" Text="خانه" /><asp:ListItem Value="102" Text="تماس" /><asp:ListItem Value="103" Text="اخبار" /><asp:ListItem Value="104" Text="گالری" /><asp:ListItem Value="106" Text="ورود" /><asp:ListItem Value="107" Text="مقالات" /><asp:ListItem Value="108" Text="گروه محصولات" /><asp:ListItem Value="109" Text="ویژه ها" /><asp:ListItem Value="110" Text="دسته بندی" /><asp:ListItem Value="111" Text="پروژه ها" /><asp:ListItem Value="112" Text="برندها" /><asp:ListItem Value="113" Text="واژه نامه" /><asp:ListItem Value="114" Text="همکاری" /><asp:ListItem Value="115" Text="فایل ها" /><asp:ListItem Value="116" Text="نظرسنجی" /><asp:ListItem Value="117" Text="نمایندگان" /><asp:ListItem Value="118" Text="فرم انگلیسی" /><asp:ListItem Value="119" Text="فرم فارسی" /></asp:DropDownList></p>
<p>پنجره: <asp:DropDownList ID="Drp_Target" runat="server"><asp:ListItem Value="_self" Text="همان پنجره" /><asp:ListItem Value="_blank" Text="پنجره جدید" /></asp:DropDownList></p>
<p>آدرس انتقال: <asp:TextBox ID="Txb_Desc" runat="server" /></p>
<p><asp:CheckBox ID="Ch_ShowHeader" runat="server" Text="نمایش در بالا" /> <asp:CheckBox ID="Ch_ShowFooter" runat="server" Text="نمایش در پایین" />
<asp:CheckBox ID="Ch_ShowInCatg" runat="server" Text="نمایش در دسته بندی" /></p>
<p>دسترسی: <asp:CheckBoxList ID="ChList_Permission" runat="server" /></p>
<p>عکس: <asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Image ID="Img_Pic" runat="server" Visible="false" />
<asp:LinkButton ID="lb_DeletePic" runat="server" Text="حذف عکس" OnClick="lb_DeletePic_Click" CausesValidation="false" /></p>
<asp:Button ID="Btn_InsertMenu" runat="server" Text="ثبت" OnClick="Btn_InsertMenu_Click" ValidationGroup="menu" />
<asp:Button ID="btn_Cancel" runat="server" Text="انصراف" OnClick="btn_Cancel_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View2" runat="server" />
<asp:View ID="View3" runat="server"><asp:Image ID="Img_Msg" runat="server" /> <asp:Label ID="lbl_msg" runat="server" /></asp:View>
</asp:MultiView>
<asp:HiddenField ID="HiddenFieldSmallPic" runat="server" Value="nopic.png" />
<asp:HiddenField ID="HiddenField_Mode" runat="server" />
<asp:HiddenField ID="HiddenField_MenuID" runat="server" />
<asp:GridView ID="gvEmployeeDetails" runat="server" AutoGenerateColumns="false" ShowHeader="true" OnRowDataBound="gvEmployeeDetails_OnRowDataBound" OnRowCreated="GridView1_RowCreated"><Columns><asp:TemplateField HeaderText="منو"><ItemTemplate>
<asp:Label ID="lblEmpID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=menubuilder&amp;Sel=<%# Eval("MenuID") %>'>ویرایش</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child_OnRowDataBound" OnRowCreated="GridView2_RowCreated"><Columns><asp:TemplateField HeaderText="منو"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=menubuilder&amp;Sel=<%# Eval("MenuID") %>'>ویرایش</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child02" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child02_OnRowDataBound" OnRowCreated="GridView3_RowCreated"><Columns><asp:TemplateField HeaderText="منو"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=menubuilder&amp;Sel=<%# Eval("MenuID") %>'>ویرایش</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child03" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child03_OnRowDataBound" OnRowCreated="GridView4_RowCreated"><Columns><asp:TemplateField HeaderText="منو"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=menubuilder&amp;Sel=<%# Eval("MenuID") %>'>ویرایش</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child04" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child04_OnRowDataBound" OnRowCreated="GridView5_RowCreated"><Columns><asp:TemplateField HeaderText="منو"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=menubuilder&amp;Sel=<%# Eval("MenuID") %>'>ویرایش</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_NestedChild" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowCreated="GridView6_RowCreated"><Columns><asp:TemplateField HeaderText="منو"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=menubuilder&amp;Sel=<%# Eval("MenuID") %>'>ویرایش</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" OnClientClick="return confirm('حذف شود؟');" />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
