<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.news" %>
<asp:DropDownList ID="Drp_Groups" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Drp_Groups_SelectedIndexChanged" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
    <asp:View ID="View1" runat="server">
        <asp:GridView ID="Grid_List" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" ShowHeader="false" OnPageIndexChanging="Grid_List_PageIndexChanging">
            <Columns><asp:TemplateField><ItemTemplate><a href='/en/news/<%# Eval("NewsID") %>'><%# Eval("Title") %></a></ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <asp:ImageButton ID="IB_Back" runat="server" AlternateText="Back" OnClick="IB_Back_Click" />
        <h2><asp:Label ID="lbl_Name" runat="server" /></h2>
        <asp:Label ID="lbl_Date" runat="server" />
        <asp:Image ID="Img_Pic" runat="server" />
        <div><asp:Label ID="lbl_Comment" runat="server" /></div>
    </asp:View>
    <asp:View ID="View3" runat="server">Invalid request</asp:View>
</asp:MultiView>
