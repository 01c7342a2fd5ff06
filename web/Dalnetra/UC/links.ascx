<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.links" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="پیوند جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton2" runat="server" Text="فهرست" OnClick="LinkButton2_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_Mode" runat="server" Value="new" /><asp:HiddenField ID="HiddenField_Id" runat="server" Value="0" />
<asp:Label ID="lbl_HidImgUrl" runat="server" Visible="false" /><asp:Label ID="lbl_HidPdate" runat="server" Visible="false" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="1">
<asp:View ID="View1" runat="server">
    <p>عنوان: <asp:TextBox ID="txb_Tooltip" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Tooltip" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>نشانی: <asp:TextBox ID="txb_Url" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Url" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>اولویت: <asp:TextBox ID="txb_Priority" runat="server" Text="1" /><asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txb_Priority" ErrorMessage="*" ValidationGroup="n" /><asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txb_Priority" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>باز شود در: <asp:DropDownList ID="Drp_Target" runat="server"><asp:ListItem Value="_blank">صفحه جدید</asp:ListItem><asp:ListItem Value="_self">همین صفحه</asp:ListItem></asp:DropDownList></p>
    <asp:Button ID="Btn_Insert" runat="server" Text="ثبت" OnClick="Btn_Insert_Click" ValidationGroup="n" />
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:ImageButton ID="ImageBtn_New" runat="server" AlternateText="جدید" OnClick="ImageBtn_New_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_DelAll" runat="server" AlternateText="حذف انتخاب شده ها" OnClick="ImageBtn_DelAll_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="ثبت اولویت ها" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_Ads" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="Grid_Ads_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="Ch_Select" runat="server" /><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("Id") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="عنوان"><ItemTemplate><asp:HyperLink ID="HL_Edit" runat="server" NavigateUrl='<%# "../default.aspx?current=links&adhgsfdid=" + Eval("Id") %>' Text='<%# Eval("ToolTip") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="URL" HeaderText="نشانی" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LB_Del" runat="server" Text="حذف" OnCommand="delnews" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View3" runat="server">
    <asp:ImageButton ID="IB_New" runat="server" AlternateText="جدید" OnClick="IB_New_Click" CausesValidation="false" />
</asp:View>
</asp:MultiView>
