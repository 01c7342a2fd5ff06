<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="rss.ascx.cs" Inherits="RAD.fa.UC.rss" %>
<asp:MultiView ID="MultiView1" ActiveViewIndex="0" runat="server">
    <asp:View ID="View1" runat="server">


        <asp:GridView ID="Grid_List" runat="server" AutoGenerateColumns="False" Width="100%"
            AllowPaging="true" PageSize="10" ShowHeader="False" ShowFooter="False" BackColor="White"
            BorderColor="#BBDBF8" BorderStyle="None" BorderWidth="1px" CellPadding="5" GridLines="Horizontal"
            OnPageIndexChanging="Grid_List_PageIndexChanging">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <div id="ranews">
                            <asp:XmlDataSource ID="XmlDataSource1" EnableCaching="false" DataFile='<%#Eval("FeedLink")%>'
                                TransformFile='<%#Server.MapPath("~/RSS.xslt") %>' XPath="rss/channel/item"
                                runat="server" />
                            <asp:Repeater ID="Rss" DataSource='<%# XmlDataSource1 %>' runat="server">
                                <ItemTemplate>
                                    <div id="rateda">
                                        <div id="ratedanews">
                                            <%# DataBinder.Eval(Container.DataItem, "Description")%>
                                        </div>
                                    </div>
                                </ItemTemplate>
                            </asp:Repeater>
                        </div>
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
            <RowStyle CssClass="row6" />
            <FooterStyle BackColor="#C1DDF4" ForeColor="#4A3C8C" />
            <PagerStyle CssClass="CatStyle01" />
            <HeaderStyle BackColor="#C1DDF4" ForeColor="#4A3C8C" Font-Bold="True" />
        </asp:GridView>




    </asp:View>
    <asp:View ID="View2" runat="server">
        <asp:ImageButton ID="IB_Back" runat="server" OnClick="IB_Back_Click" ImageUrl="~/images/fa/back.jpg"
            ToolTip="برگشت به صفحه قبلی" BorderWidth="0" />
        <table class="Table_01" width="100%">
            <tr>
                <td align="center" width="200px" rowspan="2">
                    <asp:Image ID="Img_Pic" runat="server" Width="180px" Height="192px" />
                </td>
                <td valign="middle">
                    <asp:Label ID="lbl_Name" runat="server" Style="font-weight: 700"></asp:Label>
                </td>
            </tr>
            <tr>
                <td valign="middle">
                    <asp:Label ID="lbl_Date" runat="server"></asp:Label>
                </td>
            </tr>
            <tr>
                <td colspan="3">
                    <asp:Label ID="lbl_Comment" runat="server" />
                </td>
            </tr>
        </table>
    </asp:View>
    <asp:View ID="View3" runat="server">
        <div id="CatgErrorPage">
            <h1>
                خطا</h1>
            شما دسترسی به این مطلب را ندارید <a class="CatgErrorPageGoHome" href="../Default.aspx?current=news">بازگشت
                به صفحه اصلی</a></div>
    </asp:View>
</asp:MultiView>
