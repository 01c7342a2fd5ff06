<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.comment" %>
<asp:GridView ID="Grid_Comment" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField DataField="OrderGID" HeaderText="سفارش" />
        <asp:BoundField DataField="SenderId" HeaderText="فرستنده" />
        <asp:BoundField DataField="Comment" HeaderText="پیغام" HtmlEncode="false" />
        <asp:BoundField DataField="CDate" HeaderText="تاریخ" />
    </Columns>
</asp:GridView>
