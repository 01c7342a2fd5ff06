<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.comments" %>
<%-- Mono wires the bindings and OnDataBinding in the hash order of the attributes: Visible="true" puts the bound Text first on the controls whose handler reads it --%>
<asp:RadioButton ID="Rb_UnReaded" runat="server" GroupName="read" Text="خوانده نشده" Checked="true" AutoPostBack="true" OnCheckedChanged="Rb_UnReaded_CheckedChanged" />
<asp:RadioButton ID="Rb_Readed" runat="server" GroupName="read" Text="خوانده شده" AutoPostBack="true" OnCheckedChanged="Rb_Readed_CheckedChanged" />
<asp:GridView ID="Grid_Comment" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField HeaderText="فرستنده"><ItemTemplate>
            <asp:HyperLink ID="HL_UserID" runat="server" Visible="true" Text='<%# Eval("SenderId") %>' OnDataBinding="HL_UserID_DataBinding" />
        </ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="OrderGID" HeaderText="سفارش" />
        <asp:BoundField DataField="Comment" HeaderText="پیغام" HtmlEncode="false" />
        <asp:BoundField DataField="CDate" HeaderText="تاریخ" />
        <asp:TemplateField><ItemTemplate>
            <asp:LinkButton ID="Btn_IsRead" runat="server" CommandArgument='<%# Eval("Id") %>' OnDataBinding="Btn_IsRead_DataBinding" OnCommand="SetReadcomm" />
            <asp:LinkButton ID="Btn_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("Id") %>' OnCommand="delcomm" />
        </ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
