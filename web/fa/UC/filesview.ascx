<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.filesview" %>
<asp:XmlDataSource ID="xmlDataSource" runat="server" TransformFile="~/Data/MenuTree.xslt" XPath="/Menus/Menu" EnableCaching="false" />
<asp:TreeView ID="TreeView1" runat="server" DataSourceID="xmlDataSource">
    <DataBindings><asp:TreeNodeBinding DataMember="Menu" TextField="Text" NavigateUrlField="Url" /></DataBindings>
</asp:TreeView>
<asp:DropDownList ID="drp_Products" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drp_Products_SelectedIndexChanged" />
<asp:GridView ID="Grid_Files" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnRowCreated="Grid_Files_RowCreated" OnPageIndexChanging="Grid_Files_PageIndexChanging">
    <Columns><asp:TemplateField HeaderText="فایل ها"><ItemTemplate><a href='/files/<%# Eval("FileName") %>'><%# Eval("FileTitle") %></a></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
