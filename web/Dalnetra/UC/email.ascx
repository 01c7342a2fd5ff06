<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.email" %>
<%@ Register TagPrefix="radE" Namespace="Telerik.WebControls" Assembly="RAD" %>
<asp:LinkButton ID="LinkButton1" runat="server" Text="خبرنامه جدید" OnClick="LinkButton1_Click" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1" runat="server">
    <p>گیرندگان:</p><asp:CheckBoxList ID="chGroups" runat="server" />
    <p>موضوع: <asp:TextBox ID="Txb_Subject" runat="server" /></p>
    <p>پیوست: <asp:FileUpload ID="FileUpload1" runat="server" /></p>
    <radE:RadEditor ID="RadEditor2" runat="server" />
    <asp:Button ID="Btn_Send" runat="server" Text="ارسال" OnClick="Btn_Send_Click" />
</asp:View>
</asp:MultiView>
