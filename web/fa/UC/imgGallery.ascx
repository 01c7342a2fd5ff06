<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.imgGallery" %>
<asp:HiddenField ID="HiddenField_SubType" runat="server" />
<asp:HiddenField ID="HiddenField_Count_Gall_Col" runat="server" />
<asp:DropDownList ID="Drp_Groups" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Drp_Groups_SelectedIndexChanged" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
    <asp:View ID="View1" runat="server">یک گروه را انتخاب کنید
        <asp:DataList ID="DataList_Group" runat="server">
            <ItemTemplate><a href='/fa/imgGallery/<%# Eval("GroupId") %>'><img src='/files/<%# Eval("SmallPic") %>' alt='' /> <%# Eval("CategoryName") %></a></ItemTemplate>
        </asp:DataList>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="بازگشت به گروه ها" OnClick="ImageButton1_Click" />
        <h2><asp:Label ID="lbl_GTitle" runat="server" /></h2>
        <asp:DataList ID="DataList_Gall" runat="server" RepeatDirection="Horizontal">
            <ItemTemplate><a href='/files/<%# Eval("LargePic") %>'><img src='/files/<%# Eval("SmallPic") %>' alt='<%# Eval("PicName") %>' /></a><br /><%# Eval("PicName") %></ItemTemplate>
        </asp:DataList>
    </asp:View>
</asp:MultiView>
