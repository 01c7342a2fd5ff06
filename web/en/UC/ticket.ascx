<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.ticket" %>
<p><asp:LinkButton ID="Lb_New" runat="server" Text="New ticket" OnClick="Lb_New_Click" CausesValidation="false" /> |
<asp:LinkButton ID="Lb_ViewAll" runat="server" Text="My tickets" OnClick="Lb_ViewAll_Click" CausesValidation="false" /></p>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
    <p>Title: <asp:TextBox ID="txb_Title" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Title" ErrorMessage="*" ValidationGroup="new" /></p>
    <p>Text: <asp:TextBox ID="txb_Comments" runat="server" TextMode="MultiLine" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_Comments" ErrorMessage="*" ValidationGroup="new" /></p>
    <p>Priority: <asp:DropDownList ID="Drp_Priority" runat="server">
        <asp:ListItem Value="0" Text="Low" /><asp:ListItem Value="1" Text="Medium" /><asp:ListItem Value="2" Text="Urgent" /><asp:ListItem Value="3" Text="Very urgent" />
    </asp:DropDownList></p>
    <asp:Button ID="Btn_SubmitJob" runat="server" Text="Send" OnClick="Btn_SubmitJob_Click" ValidationGroup="new" />
</asp:View>
<asp:View ID="View2" runat="server" />
<asp:View ID="View3" runat="server">
    <asp:RadioButton ID="Rb_NotWorked" runat="server" GroupName="st" Text="Open" Checked="true" />
    <asp:RadioButton ID="RB_Worked" runat="server" GroupName="st" Text="Closed" />
    <asp:Button ID="Btn_Find" runat="server" Text="Show" OnClick="Btn_Find_Click" CausesValidation="false" />
    <p><asp:Label ID="lbl_FlagJob" runat="server" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ID" HeaderText="No." />
            <asp:HyperLinkField DataTextField="JobTitle" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="/en/ticket/{0}" HeaderText="Title" />
            <asp:BoundField DataField="PDate" HeaderText="Date" />
            <asp:TemplateField HeaderText="Priority"><ItemTemplate><%# getPriority(Convert.ToInt32(Eval("Priority"))) %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View4" runat="server">
    <p>Title: <asp:TextBox ID="txb_Title2" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_Title2" ErrorMessage="*" ValidationGroup="ans" /></p>
    <p>By <asp:Label ID="lbl_Creator" runat="server" />, <asp:Label ID="lbl_Date" runat="server" />, priority <asp:Label ID="lbl_Priority" runat="server" />
    <asp:Label ID="lbl_ProjName" runat="server" /><asp:Label ID="lbl_HidJobID" runat="server" Visible="false" /><asp:Label ID="lbl_HidProjID" runat="server" Visible="false" /></p>
    <p><asp:TextBox ID="txb_Comments3" runat="server" TextMode="MultiLine" ReadOnly="true" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Comments3" ErrorMessage="*" ValidationGroup="ans" /></p>
    <p><asp:CheckBox ID="Ch_JStatus" runat="server" Text="Closed" Enabled="false" />
    <asp:Button ID="BTN_OKJob" runat="server" Text="Close the ticket" OnClick="BTN_OKJob_Click" CausesValidation="false" /></p>
    <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" DataSourceID="SqlDataSource4">
        <Columns>
            <asp:BoundField DataField="UserName" HeaderText="From" />
            <asp:BoundField DataField="Comments" HeaderText="Answer" />
            <asp:BoundField DataField="PDate" HeaderText="Date" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:RadeShopConnectionString %>" ProviderName="MySqlConnector"
        SelectCommand="SELECT * FROM tjobanswer WHERE JobID = @JobID ORDER BY ID">
        <SelectParameters><asp:ControlParameter Name="JobID" ControlID="lbl_HidJobID" PropertyName="Text" Type="Int32" /></SelectParameters>
    </asp:SqlDataSource>
    <p>Answer: <asp:TextBox ID="txb_Comments2" runat="server" TextMode="MultiLine" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_Comments2" ErrorMessage="*" ValidationGroup="ans" />
    <asp:Button ID="Btn_Insert" runat="server" Text="Send" OnClick="Btn_Insert_Click" ValidationGroup="ans" /></p>
    <asp:Label ID="lbl_HidID" runat="server" Visible="false" /><asp:Label ID="lbl_HidAnsJobID" runat="server" Visible="false" />
</asp:View>
</asp:MultiView>
