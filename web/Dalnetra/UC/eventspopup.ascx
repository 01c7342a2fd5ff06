<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.eventspopup" %>
<%@ Register TagPrefix="radE" Namespace="Telerik.WebControls" Assembly="RAD" %>
<p><asp:LinkButton ID="LinkButton3" runat="server" Text="اطلاعیه جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton4" runat="server" Text="فهرست" OnClick="LinkButton2_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="1">
<asp:View ID="View1" runat="server">
    <p>عنوان: <asp:TextBox ID="txb_Title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Title" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>خلاصه: <asp:TextBox ID="txb_SmallDesc" runat="server" TextMode="MultiLine" /></p>
    <radE:RadEditor ID="RadEditor1" runat="server" />
    <p><asp:CheckBox ID="ch_statusNew" runat="server" Text="فعال" /></p>
    <asp:Button ID="Btn_Insert" runat="server" Text="ثبت" OnClick="Btn_Insert_Click" ValidationGroup="n" />
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField HeaderText="عنوان"><ItemTemplate><asp:HyperLink ID="HL_Edit" runat="server" NavigateUrl='<%# "../default.aspx?current=eventspopup&newshgfdid=" + Eval("NewsID") %>' Text='<%# Eval("Title") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PDate" HeaderText="تاریخ" />
            <asp:BoundField DataField="Status" HeaderText="فعال" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LB_Del" runat="server" Text="حذف" OnCommand="delnews" CommandArgument='<%# Eval("NewsID") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View3" runat="server">
    <p>تاریخ: <asp:Label ID="lbl_Date" runat="server" /><asp:Label ID="lbl_HidNewsID" runat="server" Visible="false" /></p>
    <p>عنوان: <asp:TextBox ID="txb_ETitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_ETitle" ErrorMessage="*" ValidationGroup="e" /></p>
    <p>خلاصه: <asp:TextBox ID="txb_ESmallDesc" runat="server" TextMode="MultiLine" /></p>
    <radE:RadEditor ID="RadEditor2" runat="server" />
    <p><asp:CheckBox ID="ch_Status" runat="server" Text="فعال" /></p>
    <asp:Button ID="Btn_Update" runat="server" Text="ثبت تغییرات" OnClick="Btn_Update_Click" ValidationGroup="e" />
</asp:View>
<asp:View ID="View4" runat="server" />
</asp:MultiView>
