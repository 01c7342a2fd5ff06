<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.buy" %>
<%-- Mono wires the bindings and OnDataBinding in the hash order of the attributes: Visible="true" puts the bound Text first on the controls whose handler reads it --%>
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1_Pendings" runat="server">
    <asp:LinkButton ID="LinkButton2" runat="server" Text="همه سفارش ها" OnClick="LinkButton2_Click" CausesValidation="false" />
    <p>از تاریخ:
    <asp:DropDownList ID="Drp_DayFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_MonthFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_YearFrom" runat="server" />
    تا:
    <asp:DropDownList ID="Drp_DayTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_MonthTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_YearTo" runat="server" />
    <asp:ImageButton ID="ImageBtn_Search" runat="server" AlternateText="جستجو" OnClick="ImageBtn_Search_Click" CausesValidation="false" /></p>
    <p>کد سفارش: <asp:TextBox ID="Txb_Search" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="Txb_Search" ErrorMessage="*" ValidationGroup="find" />
    <asp:Button ID="Btn_Find" runat="server" Text="یافتن" OnClick="Btn_Find_Click" ValidationGroup="find" /></p>
    <asp:RadioButtonList ID="RB_Status" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="RB_Status_SelectedIndexChanged">
        <asp:ListItem Value="1" Text="در انتظار تائید" Selected="True" />
        <asp:ListItem Value="2" Text="تائید شده" />
    </asp:RadioButtonList>
    <p>تعداد: <asp:Label ID="lbl_TotalCardItems" runat="server" /> جمع مبلغ: <asp:Label ID="lbl_TotalCardPrice" runat="server" /> ریال</p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="GridView1_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:BoundField DataField="OrderGID" HeaderText="کد سفارش" />
            <asp:TemplateField HeaderText="خریدار"><ItemTemplate>
                <asp:HyperLink ID="HL_UserID" runat="server" Visible="true" Text='<%# Eval("AccountID") %>' OnDataBinding="HL_UserID_DataBinding" />
            </ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PCardDate" HeaderText="تاریخ" />
            <asp:TemplateField HeaderText="تعداد"><ItemTemplate>
                <asp:Label ID="LblTotalQTY" runat="server" Visible="true" Text='<%# Eval("OrderGID") %>' OnDataBinding="LblTotalQTY_DataBinding" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="مبلغ"><ItemTemplate>
                <asp:Label ID="lblTotalPrice" runat="server" Visible="true" Text='<%# Eval("OrderGID") %>' OnDataBinding="lblTotalPrice_DataBinding" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate>
                <asp:Image ID="imgIsRead" runat="server" ImageUrl='<%# Eval("IsRead") %>' OnDataBinding="imgIsRead_DataBinding" />
                <asp:LinkButton ID="BtnViewDetails" runat="server" Text="جزئیات" CommandArgument='<%# Eval("OrderGID") %>' OnCommand="BtnViewDetails_Command" CausesValidation="false" />
                <asp:LinkButton ID="BtnDelCard" runat="server" Text="حذف" CommandArgument='<%# Eval("OrderGID") %>' OnCommand="delcard" CausesValidation="false" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:MultiView ID="MultiView22" runat="server" ActiveViewIndex="0">
    <asp:View ID="View4" runat="server">
        <p>سفارش شماره: <asp:Label ID="lbl_OrderNo" runat="server" /></p>
        <asp:GridView ID="Grid_Card" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ProductName" HeaderText="کالا" />
                <asp:BoundField DataField="Qty" HeaderText="تعداد" />
                <asp:BoundField DataField="PPrice" HeaderText="قیمت واحد" />
                <asp:BoundField DataField="PTax" HeaderText="مالیات %" />
                <asp:TemplateField HeaderText="جمع"><ItemTemplate>
                    <asp:Label ID="Label1" runat="server" Visible="true" Text='<%# Eval("Qty") + ";" + Eval("PPrice") + ";" + Eval("PTax") %>' OnDataBinding="Label1_DataBinding" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p>نحوه ارسال: <asp:Label ID="LB_delivType" runat="server" /> - <asp:Label ID="LB_DelivDetails" runat="server" />
        هزینه ارسال: <asp:Label ID="lbl_DelivPrice" runat="server" Text="0" /></p>
        <p>مبلغ کل: <asp:Label ID="lbl_TotalPrice" runat="server" /> ریال</p>
        <p>گیرنده: <asp:Label ID="txb_BName" runat="server" /> تلفن: <asp:Label ID="Txb_BTel" runat="server" />
        ایمیل: <asp:Label ID="Txb_BeMail" runat="server" /> نشانی: <asp:Label ID="Txb_BAddr" runat="server" /></p>
        <p>نوع پرداخت: <asp:Label ID="LB_PType" runat="server" /></p>
        <asp:MultiView ID="MultiView2" runat="server">
            <asp:View ID="View1" runat="server">
                <asp:ImageButton ID="ImgBtn_PayAfter" runat="server" AlternateText="پرداخت در زمان تحویل" OnClick="ImgBtn_PayAfter_Click" CausesValidation="false" />
            </asp:View>
            <asp:View ID="View11" runat="server">
                <p>بانک: <asp:TextBox ID="txb_BankName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txb_BankName" ErrorMessage="*" ValidationGroup="fish" /></p>
                <p>شعبه: <asp:TextBox ID="txb_BranchName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_BranchName" ErrorMessage="*" ValidationGroup="fish" /></p>
                <p>شماره فیش: <asp:TextBox ID="txb_FishNo" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_FishNo" ErrorMessage="*" ValidationGroup="fish" /></p>
                <p>واریز کننده: <asp:TextBox ID="txb_PersonName" runat="server" /></p>
                <p>توضیحات: <asp:TextBox ID="txb_DescFish" runat="server" TextMode="MultiLine" /></p>
                <asp:LinkButton ID="LinkButton3" runat="server" Text="ویرایش فیش" OnClick="LinkButton3_Click" ValidationGroup="fish" />
            </asp:View>
            <asp:View ID="View5" runat="server">
                <p>ResNum: <asp:TextBox ID="txb_ResNum" runat="server" /> RefNum: <asp:TextBox ID="txb_RefNum" runat="server" /></p>
                <asp:ImageButton ID="ImgBtn_PayOnline" runat="server" AlternateText="پرداخت آنلاین" OnClick="ImgBtn_PayOnline_Click" CausesValidation="false" />
            </asp:View>
        </asp:MultiView>
        <asp:Label ID="lbl_HidOrderGID" runat="server" Visible="false" />
        <asp:Label ID="lbl_HidOrderGuID" runat="server" Visible="false" />
        <asp:Label ID="lbl_HidAccountID" runat="server" Visible="false" />
        <asp:Label ID="lbl_HidFIshID" runat="server" Visible="false" />
        <h4>پیغام ها</h4>
        <asp:GridView ID="Grid_Comment" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Comment" HeaderText="پیغام" HtmlEncode="false" />
                <asp:BoundField DataField="CDate" HeaderText="تاریخ" />
                <asp:TemplateField><ItemTemplate>
                    <asp:LinkButton ID="Btn_IsRead" runat="server" CommandArgument='<%# Eval("Id") %>' OnDataBinding="Btn_IsRead_DataBinding" OnCommand="SetReadcomm" CausesValidation="false" />
                    <asp:LinkButton ID="btn_ReadComments" runat="server" Text="پاسخ" CommandArgument='<%# Eval("Id") %>' OnCommand="btn_ReadComments_Command" CausesValidation="false" />
                    <asp:LinkButton ID="btn_DelComm" runat="server" Text="حذف" CommandArgument='<%# Eval("Id") %>' OnCommand="delcomm" CausesValidation="false" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p>پیغام به خریدار: <asp:TextBox ID="txb_Comments" runat="server" TextMode="MultiLine" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Comments" ErrorMessage="*" ValidationGroup="comm" />
        <asp:Button ID="Btn_InsertComm" runat="server" Text="ارسال پیغام" OnClick="Btn_InsertComm_Click" ValidationGroup="comm" /></p>
        <p><asp:Image ID="Image2" runat="server" AlternateText="" />
        <asp:LinkButton ID="LB_Delete" runat="server" Text="حذف سفارش" OnClick="LB_Delete_Click" CausesValidation="false" />
        <asp:Image ID="Image4" runat="server" AlternateText="" />
        <asp:LinkButton ID="LB_OkBuy" runat="server" Text="تائید خرید" OnClick="LB_OkBuy_Click" CausesValidation="false" /></p>
    </asp:View>
    <asp:View ID="View55" runat="server" />
    </asp:MultiView>
</asp:View>
<asp:View ID="View3" runat="server" />
<asp:View ID="View44" runat="server" />
</asp:MultiView>
