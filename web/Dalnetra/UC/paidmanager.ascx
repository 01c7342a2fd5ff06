<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.paidmanager" %>
<asp:ImageButton ID="IB_Fish" runat="server" AlternateText="فیش های بانکی" OnClick="IB_Fish_Click" />
<asp:ImageButton ID="IB_Online" runat="server" AlternateText="پرداخت های آنلاین" OnClick="IB_Online_Click" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="2">
<asp:View ID="View1" runat="server">
    <asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false" AllowPaging="true" PageSize="20">
        <Columns>
            <asp:BoundField DataField="OrderGID" HeaderText="سفارش" />
            <asp:BoundField DataField="BankName" HeaderText="بانک" />
            <asp:BoundField DataField="BranchName" HeaderText="شعبه" />
            <asp:BoundField DataField="FishNo" HeaderText="شماره فیش" />
            <asp:BoundField DataField="PersonName" HeaderText="واریز کننده" />
            <asp:BoundField DataField="PDate" HeaderText="تاریخ" />
            <asp:BoundField DataField="DescFish" HeaderText="توضیحات" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:RadeShopConnectionString %>"
        SelectCommand="SELECT f.OrderGID, f.BankName, f.BranchName, f.FishNo, f.PersonName, f.PDate, f.DescFish FROM TFishPaid f ORDER BY f.id DESC" />
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:GridView ID="GridView2" runat="server" DataSourceID="SqlDataSource2" AutoGenerateColumns="false" AllowPaging="true" PageSize="20">
        <Columns>
            <asp:BoundField DataField="OrderGID" HeaderText="سفارش" />
            <asp:BoundField DataField="UserName" HeaderText="کاربر" />
            <asp:BoundField DataField="ResNum" HeaderText="ResNum" />
            <asp:BoundField DataField="RefNum" HeaderText="RefNum" />
            <asp:BoundField DataField="Fee" HeaderText="مبلغ" />
            <asp:BoundField DataField="Pdate" HeaderText="تاریخ" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource2" runat="server" ProviderName="MySqlConnector" ConnectionString="<%$ ConnectionStrings:RadeShopConnectionString %>"
        SelectCommand="SELECT b.OrderGID, b.UserName, b.ResNum, b.RefNum, b.Fee, b.Pdate FROM TBankPaid b ORDER BY b.id DESC" />
</asp:View>
<asp:View ID="View3" runat="server" />
</asp:MultiView>
