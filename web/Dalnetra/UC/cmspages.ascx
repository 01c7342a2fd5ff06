<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.cmspages" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.WebControls" Assembly="RAD" %>
<h2>صفحات</h2>
<asp:ImageButton ID="ImageBtn_DelSelected" runat="server" AlternateText="حذف صفحات انتخاب شده" OnClick="ImageBtn_DelSelected_Click" CausesValidation="false" />
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server" />
<asp:View ID="View2" runat="server">
<p>منو: <asp:Label ID="lbl_PageName" runat="server" /></p>
<p>عنوان: <asp:TextBox ID="Txb_Title" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="Txb_Title" ErrorMessage="عنوان را وارد کنید" Text="*" /></p>
<p>نام صفحه: <asp:TextBox ID="Txb_Name" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Txb_Name" ErrorMessage="نام صفحه را وارد کنید" Text="*" /></p>
<telerik:RadEditor ID="RadEditor1" runat="server" />
<p>توضیحات (SEO): <asp:TextBox ID="Txb_Desc" runat="server" /></p>
<p>کلمات کلیدی: <asp:TextBox ID="Txb_Keyword" runat="server" /></p>
<p>دسترسی: <asp:CheckBoxList ID="ChList_Permission" runat="server" /></p>
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<asp:Button ID="Btn_InsertMenu" runat="server" Text="ثبت" OnClick="Btn_InsertMenu_Click" />
<asp:Button ID="Button1" runat="server" Text="انصراف" OnClick="btn_Cancel_Click" CausesValidation="false" />
<asp:HiddenField ID="HiddenField_Mode" runat="server" />
<asp:HiddenField ID="HiddenField_ID" runat="server" />
<asp:HiddenField ID="HiddenField_MenuID" runat="server" />
</asp:View>
<asp:View ID="View3" runat="server"><asp:Image ID="Img_Msg" runat="server" /> <asp:Label ID="lbl_msg" runat="server" /></asp:View>
<asp:View ID="View4" runat="server">
<asp:XmlDataSource ID="xmlDataSource" runat="server" XPath="/Menus/Menu" EnableCaching="false"><Transform><xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
<xsl:template match="/Menus"><Menus><xsl:apply-templates select="Menu" /></Menus></xsl:template>
<xsl:template match="Menu"><Menu Text="{Text}" MenuID="{MenuID}" Url="../default.aspx?current=cmspages&amp;Sel={MenuID}"><xsl:apply-templates select="Menu" /></Menu></xsl:template>
</xsl:stylesheet></Transform></asp:XmlDataSource>
<asp:TreeView ID="TreeView1" runat="server" DataSourceID="xmlDataSource" ShowCheckBoxes="All" ExpandDepth="-1">
    <DataBindings><asp:TreeNodeBinding DataMember="Menu" TextField="Text" ValueField="MenuID" NavigateUrlField="Url" /></DataBindings>
</asp:TreeView>
<asp:GridView ID="gvEmployeeDetails" runat="server" AutoGenerateColumns="false" ShowHeader="true" OnRowDataBound="gvEmployeeDetails_OnRowDataBound" OnRowCreated="GridView1_RowCreated"><Columns><asp:TemplateField HeaderText="صفحه"><ItemTemplate>
<asp:Label ID="lblEmpID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=cmspages&amp;Sel=<%# Eval("MenuID") %>'>ویرایش صفحه</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف صفحه" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" CausesValidation="false" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child_OnRowDataBound" OnRowCreated="GridView2_RowCreated"><Columns><asp:TemplateField HeaderText="صفحه"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=cmspages&amp;Sel=<%# Eval("MenuID") %>'>ویرایش صفحه</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف صفحه" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" CausesValidation="false" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child02" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child02_OnRowDataBound" OnRowCreated="GridView3_RowCreated"><Columns><asp:TemplateField HeaderText="صفحه"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=cmspages&amp;Sel=<%# Eval("MenuID") %>'>ویرایش صفحه</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف صفحه" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" CausesValidation="false" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child03" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child03_OnRowDataBound" OnRowCreated="GridView4_RowCreated"><Columns><asp:TemplateField HeaderText="صفحه"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=cmspages&amp;Sel=<%# Eval("MenuID") %>'>ویرایش صفحه</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف صفحه" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" CausesValidation="false" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_Child04" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="gv_Child04_OnRowDataBound" OnRowCreated="GridView5_RowCreated"><Columns><asp:TemplateField HeaderText="صفحه"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=cmspages&amp;Sel=<%# Eval("MenuID") %>'>ویرایش صفحه</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف صفحه" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" CausesValidation="false" OnClientClick="return confirm('حذف شود؟');" />
<asp:GridView ID="gv_NestedChild" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowCreated="GridView6_RowCreated"><Columns><asp:TemplateField HeaderText="صفحه"><ItemTemplate>
<asp:Label ID="lblSalaryID" runat="server" Text='<%# Eval("MenuID") %>' /> <%# Eval("Text") %>
<a href='default.aspx?current=cmspages&amp;Sel=<%# Eval("MenuID") %>'>ویرایش صفحه</a>
<asp:LinkButton ID="lb_Del" runat="server" Text="حذف صفحه" CommandArgument='<%# Eval("MenuID") %>' OnCommand="delnews" CausesValidation="false" OnClientClick="return confirm('حذف شود؟');" />
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</asp:View>
</asp:MultiView>
