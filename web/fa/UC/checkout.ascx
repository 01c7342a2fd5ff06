<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.checkout" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:MultiView ID="MultiView2" runat="server">
    <asp:View ID="View4" runat="server">
        <h2>تکمیل خرید</h2>
        شماره سفارش: <asp:Label ID="lbl_OrderNo" runat="server" /><asp:Label ID="lbl_HidOrderGID" runat="server" Visible="false" />
        <asp:GridView ID="Grid_Card" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ProductName" HeaderText="محصول" />
                <asp:BoundField DataField="PPrice" HeaderText="قیمت واحد" />
                <asp:TemplateField HeaderText="قیمت"><ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("Qty") + ";" + Eval("PPrice") + ";" + Eval("PTax") %>' OnDataBinding="Label1_DataBinding" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="تعداد"><ItemTemplate>
                    <asp:TextBox ID="Txb_Qty" runat="server" Text='<%# Eval("Qty") %>' Columns="4" />
                    <asp:HiddenField ID="HF_CardID" runat="server" Value='<%# Eval("CardID") %>' />
                    <asp:HiddenField ID="HF_ProductID" runat="server" Value='<%# Eval("ProductID") %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="Lb_Delete" runat="server" Text="حذف" CausesValidation="false" OnCommand="DeleteFromTCard" CommandArgument='<%# Eval("CardID") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:ImageButton ID="ImageBtn_QTYUpdate" runat="server" AlternateText="ثبت تعداد" CausesValidation="false" OnClick="ImageBtn_QTYUpdate_Click" />
        <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
        <asp:Label ID="lbl_Msg0" runat="server" />
        <h3>نحوه ارسال</h3>
        <asp:RadioButtonList ID="RB_delivType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RB_delivType_SelectedIndexChanged" />
        <asp:DropDownList ID="DRP_DelivDetails" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DRP_DelivDetails_SelectedIndexChanged" />
        <asp:Label ID="lbl_Description" runat="server" /><br />
        هزینه ارسال: <asp:Label ID="lbl_DelivPrice" runat="server" /> ریال<br />
        جمع کل: <asp:Label ID="lbl_TotalCardPrice" runat="server" /> ریال
        <h3>مشخصات گیرنده</h3>
        نام: <asp:TextBox ID="txb_BName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_BName" ErrorMessage="*" ValidationGroup="buy" /><br />
        تلفن: <asp:TextBox ID="Txb_BTel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Txb_BTel" ErrorMessage="*" ValidationGroup="buy" /><br />
        ایمیل: <asp:TextBox ID="Txb_BeMail" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="Txb_BeMail" ErrorMessage="*" ValidationGroup="buy" /><br />
        آدرس: <asp:TextBox ID="Txb_BAddr" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Txb_BAddr" ErrorMessage="*" ValidationGroup="buy" />
        <h3>نحوه پرداخت</h3>
        <asp:RadioButton ID="Rb_After" runat="server" GroupName="pay" Text="پرداخت در محل" AutoPostBack="true" OnCheckedChanged="Rb_After_CheckedChanged" />
        <asp:RadioButton ID="Rb_Fish" runat="server" GroupName="pay" Text="فیش بانکی" AutoPostBack="true" OnCheckedChanged="Rb_Fish_CheckedChanged" />
        <asp:RadioButton ID="Rb_Online" runat="server" GroupName="pay" Text="پرداخت آنلاین" AutoPostBack="true" OnCheckedChanged="Rb_Online_CheckedChanged" />
        <asp:MultiView ID="MultiView1" runat="server">
            <asp:View ID="View1" runat="server">
                <asp:Image ID="Image9" runat="server" AlternateText="پرداخت در محل" />
                <asp:ImageButton ID="ImgBtn_PayAfter" runat="server" AlternateText="ثبت سفارش" ValidationGroup="buy" OnClick="ImgBtn_PayAfter_Click" />
                <asp:UpdateProgress ID="UpdateProgress4" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
            </asp:View>
            <asp:View ID="View2" runat="server">
                <asp:Image ID="Image8" runat="server" AlternateText="فیش بانکی" /><br />
                بانک: <asp:TextBox ID="txb_BankName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txb_BankName" ErrorMessage="*" ValidationGroup="fish" /><br />
                شعبه: <asp:TextBox ID="txb_BranchName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_BranchName" ErrorMessage="*" ValidationGroup="fish" /><br />
                شماره فیش: <asp:TextBox ID="txb_FishNo" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_FishNo" ErrorMessage="*" ValidationGroup="fish" /><br />
                پرداخت کننده: <asp:TextBox ID="txb_PersonName" runat="server" /><br />
                توضیحات: <asp:TextBox ID="txb_DescFish" runat="server" TextMode="MultiLine" /><br />
                <asp:ImageButton ID="ImgBtn_FishPaid" runat="server" AlternateText="ثبت سفارش" ValidationGroup="fish" OnClick="ImgBtn_FishPaid_Click" />
                <asp:UpdateProgress ID="UpdateProgress3" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
            </asp:View>
            <asp:View ID="View3" runat="server">
                <asp:Image ID="Image4" runat="server" AlternateText="پرداخت آنلاین" />
                <asp:ImageButton ID="ImgBtn_PayOnline" runat="server" AlternateText="پرداخت" ValidationGroup="buy" OnClick="ImgBtn_PayOnline_Click" />
                <asp:UpdateProgress ID="UpdateProgress2" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
            </asp:View>
            <asp:View ID="View6" runat="server">روش پرداختی فعال نیست</asp:View>
        </asp:MultiView>
        <asp:Label ID="lbl_Msg" runat="server" />
    </asp:View>
    <asp:View ID="View5" runat="server">سبد خرید شما خالی است</asp:View>
</asp:MultiView>
</ContentTemplate></asp:UpdatePanel>
