<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.ticket" %>
<p><asp:LinkButton ID="Lb_New" runat="server" Text="تیکت جدید" OnClick="Lb_New_Click" CausesValidation="false" /> |
<asp:LinkButton ID="Lb_ViewAll" runat="server" Text="تیکت های من" OnClick="Lb_ViewAll_Click" CausesValidation="false" /></p>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
    <p>عنوان: <asp:TextBox ID="txb_Title" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Title" ErrorMessage="*" ValidationGroup="new" /></p>
    <p>متن: <asp:TextBox ID="txb_Comments" runat="server" TextMode="MultiLine" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_Comments" ErrorMessage="*" ValidationGroup="new" /></p>
    <p>اولویت: <asp:DropDownList ID="Drp_Priority" runat="server">
        <asp:ListItem Value="0" Text="کم" /><asp:ListItem Value="1" Text="متوسط" /><asp:ListItem Value="2" Text="فوری" /><asp:ListItem Value="3" Text="خیلی فوری" />
    </asp:DropDownList></p>
    <asp:Button ID="Btn_SubmitJob" runat="server" Text="ارسال" OnClick="Btn_SubmitJob_Click" ValidationGroup="new" />
</asp:View>
<asp:View ID="View2" runat="server" />
<asp:View ID="View3" runat="server">
    <asp:RadioButton ID="Rb_NotWorked" runat="server" GroupName="st" Text="باز" Checked="true" />
    <asp:RadioButton ID="RB_Worked" runat="server" GroupName="st" Text="بسته شده" />
    <asp:Button ID="Btn_Find" runat="server" Text="نمایش" OnClick="Btn_Find_Click" CausesValidation="false" />
    <p><asp:Label ID="lbl_FlagJob" runat="server" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ID" HeaderText="شماره" />
            <asp:HyperLinkField DataTextField="JobTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="/fa/ticket/{0}" HeaderText="عنوان" />
            <asp:BoundField DataField="PDate" HeaderText="تاریخ" />
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><%# getPriority(Convert.ToInt32(Eval("Priority"))) %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View4" runat="server">
    <p>عنوان: <asp:TextBox ID="txb_Title2" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_Title2" ErrorMessage="*" ValidationGroup="ans" /></p>
    <p>فرستنده: <asp:Label ID="lbl_Creator" runat="server" />, <asp:Label ID="lbl_Date" runat="server" />، اولویت <asp:Label ID="lbl_Priority" runat="server" />
    <asp:Label ID="lbl_ProjName" runat="server" /><asp:Label ID="lbl_HidJobID" runat="server" Visible="false" /><asp:Label ID="lbl_HidProjID" runat="server" Visible="false" /></p>
    <p><asp:TextBox ID="txb_Comments3" runat="server" TextMode="MultiLine" ReadOnly="true" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Comments3" ErrorMessage="*" ValidationGroup="ans" /></p>
    <p><asp:CheckBox ID="Ch_JStatus" runat="server" Text="بسته شده" Enabled="false" />
    <asp:Button ID="BTN_OKJob" runat="server" Text="بستن تیکت" OnClick="BTN_OKJob_Click" CausesValidation="false" /></p>
    <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" DataSourceID="SqlDataSource4">
        <Columns>
            <asp:BoundField DataField="UserName" HeaderText="فرستنده" />
            <asp:BoundField DataField="Comments" HeaderText="پاسخ" />
            <asp:BoundField DataField="PDate" HeaderText="تاریخ" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:RadeShopConnectionString %>" ProviderName="MySqlConnector"
        SelectCommand="SELECT * FROM tjobanswer WHERE JobID = @JobID ORDER BY ID">
        <SelectParameters><asp:ControlParameter Name="JobID" ControlID="lbl_HidJobID" PropertyName="Text" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <p>پاسخ: <asp:TextBox ID="txb_Comments2" runat="server" TextMode="MultiLine" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_Comments2" ErrorMessage="*" ValidationGroup="ans" />
    <asp:Button ID="Btn_Insert" runat="server" Text="ارسال" OnClick="Btn_Insert_Click" ValidationGroup="ans" /></p>
    <asp:Label ID="lbl_HidID" runat="server" Visible="false" /><asp:Label ID="lbl_HidAnsJobID" runat="server" Visible="false" />
</asp:View>
</asp:MultiView>
