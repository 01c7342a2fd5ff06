<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.ticket" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="تیکت ها" OnClick="Lb_ViewAll_Click" CausesValidation="false" />
| شماره تیکت: <asp:TextBox ID="Txb_Idd" runat="server" /><asp:Button ID="Button1" runat="server" Text="نمایش" OnClick="Button1_Click" CausesValidation="false" /></p>
<p><asp:Label ID="lbl_MSG" runat="server" /></p>
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="2">
<asp:View ID="View1" runat="server">
    <p>عنوان: <asp:TextBox ID="txb_Title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Title" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>متن: <asp:TextBox ID="txb_Comments" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_Comments" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>اولویت: <asp:DropDownList ID="Drp_Priority" runat="server"><asp:ListItem Value="0">کم</asp:ListItem><asp:ListItem Value="1">متوسط</asp:ListItem><asp:ListItem Value="2">فوری</asp:ListItem><asp:ListItem Value="3">خیلی فوری</asp:ListItem></asp:DropDownList></p>
    <asp:Button ID="Btn_SubmitJob" runat="server" Text="ثبت" OnClick="Btn_SubmitJob_Click" ValidationGroup="n" />
</asp:View>
<asp:View ID="View2" runat="server" />
<asp:View ID="View3" runat="server">
    <p><asp:RadioButton ID="Rb_NotWorked" runat="server" GroupName="w" Text="باز" Checked="true" /> <asp:RadioButton ID="RB_Worked" runat="server" GroupName="w" Text="بسته شده" />
    <asp:Button ID="Btn_Find" runat="server" Text="نمایش" OnClick="Btn_Find_Click" CausesValidation="false" /><asp:Label ID="lbl_HidType" runat="server" Text="0" Visible="false" /></p>
    <p>از <asp:DropDownList ID="Drp_DayFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_MonthFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_YearFrom" runat="server" /> تا <asp:DropDownList ID="Drp_DayTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_MonthTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_YearTo" runat="server" />
    <asp:Button ID="btn_FindByDate" runat="server" Text="جستجو" OnClick="btn_FindByDate_Click" CausesValidation="false" /></p>
    <p><asp:Label ID="lbl_FlagJob" runat="server" /></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="GridView1_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="ID" HeaderText="شماره" />
            <asp:TemplateField HeaderText="عنوان"><ItemTemplate><asp:HyperLink ID="HL_View" runat="server" NavigateUrl='<%# "../default.aspx?current=ticket&jhgfdretijhgd=" + Eval("ID") %>' Text='<%# Eval("JobTitle") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="JobCreator" HeaderText="کاربر" />
            <asp:BoundField DataField="PDate" HeaderText="تاریخ" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LB_Del" runat="server" Text="حذف" OnCommand="DelCat" CommandArgument='<%# Eval("ID") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View4" runat="server">
    <p>پروژه: <asp:Label ID="lbl_ProjName" runat="server" /> کاربر: <asp:Label ID="lbl_Creator" runat="server" /> اولویت: <asp:Label ID="lbl_Priority" runat="server" /> تاریخ: <asp:Label ID="lbl_Date" runat="server" />
    <asp:Label ID="lbl_HidJobID" runat="server" Visible="false" /><asp:Label ID="lbl_HidProjID" runat="server" Visible="false" /><asp:Label ID="lbl_HidID" runat="server" Visible="false" /><asp:Label ID="lbl_HidAnsJobID" runat="server" Visible="false" /></p>
    <p>عنوان: <asp:TextBox ID="txb_Title2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_Title2" ErrorMessage="*" ValidationGroup="a" /></p>
    <p>متن: <asp:TextBox ID="txb_Comments3" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Comments3" ErrorMessage="*" ValidationGroup="a" /></p>
    <p><asp:CheckBox ID="Ch_JStatus" runat="server" Text="بسته شده" Enabled="false" /> <asp:Button ID="BTN_OKJob" runat="server" Text="بستن تیکت" OnClick="BTN_OKJob_Click" CausesValidation="false" /></p>
    <asp:GridView ID="GridView2" runat="server" DataSourceID="SqlDataSource4" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="UserName" HeaderText="پاسخ دهنده" />
            <asp:BoundField DataField="Comments" HeaderText="پاسخ" />
            <asp:BoundField DataField="PDate" HeaderText="تاریخ" />
            <asp:HyperLinkField DataTextField="AttachFile" DataNavigateUrlFields="AttachFile" DataNavigateUrlFormatString="../../files/{0}" HeaderText="پیوست" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:RadeShopConnectionString %>" ProviderName="MySqlConnector"
        SelectCommand="select * from tjobanswer where JobID=@JobID order by ID">
        <SelectParameters><asp:ControlParameter Name="JobID" ControlID="lbl_HidJobID" PropertyName="Text" /></SelectParameters>
    </asp:SqlDataSource>
    <p>پاسخ: <asp:TextBox ID="txb_Comments2" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_Comments2" ErrorMessage="*" ValidationGroup="r" />
    پیوست: <asp:FileUpload ID="FileUpload1" runat="server" /></p>
    <asp:Button ID="Btn_Insert" runat="server" Text="ثبت پاسخ" OnClick="Btn_Insert_Click" ValidationGroup="r" />
</asp:View>
</asp:MultiView>
