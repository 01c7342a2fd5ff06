<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.ads" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="تبلیغ جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton2" runat="server" Text="فهرست" OnClick="LinkButton2_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_Mode" runat="server" Value="new" /><asp:HiddenField ID="HiddenField_Id" runat="server" Value="0" />
<asp:Label ID="lbl_HidImgUrl" runat="server" Visible="false" /><asp:Label ID="lbl_HidPdate" runat="server" Visible="false" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="1">
<asp:View ID="View1" runat="server">
    <p><asp:Image ID="Img_Ads" runat="server" Visible="false" /></p>
    <p>تصویر: <asp:FileUpload ID="FileUpload1" runat="server" /> <asp:CheckBox ID="Ch_Resize" runat="server" Text="تغییر اندازه به عرض" />
    <asp:TextBox ID="txb_NewImgW" runat="server" /><asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="txb_NewImgW" Type="Integer" MinimumValue="1" MaximumValue="5000" ErrorMessage="*" ValidationGroup="n" /><asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txb_NewImgW" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>عنوان: <asp:TextBox ID="txb_Tooltip" runat="server" /></p>
    <p>نشانی: <asp:TextBox ID="txb_Url" runat="server" /></p>
    <p>اولویت: <asp:TextBox ID="txb_Priority" runat="server" Text="1" /><asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txb_Priority" ErrorMessage="*" ValidationGroup="n" /><asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txb_Priority" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>باز شود در: <asp:DropDownList ID="Drp_Target" runat="server"><asp:ListItem Value="_blank">صفحه جدید</asp:ListItem><asp:ListItem Value="_self">همین صفحه</asp:ListItem></asp:DropDownList></p>
    <p>تاریخ انقضا: <asp:DropDownList ID="Drp_DayTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_MonthTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_YearTo" runat="server" /></p>
    <p><asp:CheckBox ID="Ch_Status" runat="server" Text="فعال" Checked="true" /></p>
    <asp:Button ID="Btn_Insert" runat="server" Text="ثبت" OnClick="Btn_Insert_Click" ValidationGroup="n" />
    <asp:Button ID="btn_Cancel" runat="server" Text="انصراف" OnClick="btn_Cancel_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:ImageButton ID="ImageBtn_New" runat="server" AlternateText="جدید" OnClick="ImageBtn_New_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_DelAll" runat="server" AlternateText="حذف انتخاب شده ها" OnClick="ImageBtn_DelAll_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="ثبت اولویت ها" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_Ads" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="Grid_Ads_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="Ch_Select" runat="server" /><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("Id") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Image ID="Img" runat="server" ImageUrl='<%# "../../eimg/" + Eval("SmallPic") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="عنوان"><ItemTemplate><asp:HyperLink ID="HL_Edit" runat="server" NavigateUrl='<%# "../default.aspx?current=ads&adhgsfdid=" + Eval("Id") %>' Text='<%# Eval("ToolTip") %>' /></ItemTemplate></asp:TemplateField>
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
