<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.excelupdate" %>
<p><asp:LinkButton ID="Lb_View_ReceiveFile" runat="server" Text="ساخت فایل اکسل" OnClick="Lb_View_ReceiveFile_Click" CausesValidation="false" />
 | <asp:LinkButton ID="Lb_View_Upload" runat="server" Text="بروزرسانی از فایل اکسل" OnClick="Lb_View_Upload_Click" CausesValidation="false" />
<asp:LinkButton ID="LinkButton1" runat="server" Visible="false" /><asp:LinkButton ID="LinkButton2" runat="server" Visible="false" /></p>
<asp:HiddenField ID="HiddenField_Mode" runat="server" /><asp:HiddenField ID="HiddenField_Id" runat="server" />
<asp:Label ID="lbl_HidImgUrl" runat="server" Visible="false" /><asp:Label ID="lbl_HidPdate" runat="server" Visible="false" />
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
    <asp:XmlDataSource ID="xmlDataSource" runat="server" EnableCaching="false" XPath="/Menus/Menu">
        <Transform><xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
            <xsl:template match="/Menus"><Menus><xsl:apply-templates select="Menu" /></Menus></xsl:template>
            <xsl:template match="Menu"><Menu Text="{Text}" MenuID="{MenuID}" Url="../default.aspx?current=prodmanager&amp;Sel={MenuID}"><xsl:apply-templates select="Menu" /></Menu></xsl:template>
        </xsl:stylesheet></Transform>
    </asp:XmlDataSource>
    <asp:TreeView ID="TreeView1" runat="server" DataSourceID="xmlDataSource" ShowCheckBoxes="All">
        <DataBindings><asp:TreeNodeBinding DataMember="Menu" TextField="Text" ValueField="MenuID" NavigateUrlField="Url" /></DataBindings>
    </asp:TreeView>
    <p>گروه: <asp:TextBox ID="txb_Guid" runat="server" ReadOnly="true" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Guid" ErrorMessage="*" ValidationGroup="xls" />
    <asp:HiddenField ID="HiddenField_Guid" runat="server" /></p>
    <asp:LinkButton ID="LinkButton_Create_Items" runat="server" Text="ساخت فایل اکسل" OnCommand="LinkButton_Create_Items_Command" CausesValidation="false" />
    <asp:LinkButton ID="LinkButton_Delete_Items" runat="server" Text="انصراف" CausesValidation="false" />
    <p><asp:Label ID="lbl_AddrFile" runat="server" /></p>
</asp:View>
<asp:View ID="View2" runat="server"><p>بروزرسانی انجام شد.</p></asp:View>
<asp:View ID="View3" runat="server">
    <p>فایل اکسل: <asp:FileUpload ID="FileUpload1" runat="server" />
    <asp:Button ID="Btn_Update" runat="server" Text="بروزرسانی قیمت و موجودی" OnClick="Btn_Update_Click" /></p>
</asp:View>
<asp:View ID="View4" runat="server"></asp:View>
</asp:MultiView>
