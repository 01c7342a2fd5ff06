<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.SChart" %>
<h2>آمار بازدید</h2>
<table>
    <tr><td></td><td>بازدیدکننده</td><td>بازدید تکراری</td></tr>
    <tr><td>امروز</td><td><asp:Label ID="lbl_Today" runat="server" /></td><td><asp:Label ID="lbl_GTody" runat="server" /></td></tr>
    <tr><td>دیروز</td><td><asp:Label ID="lbl_Yesterday" runat="server" /></td><td><asp:Label ID="lbl_GYesterday" runat="server" /></td></tr>
    <tr><td>دو روز قبل</td><td><asp:Label ID="lbl_2dayBefore" runat="server" /></td><td><asp:Label ID="lbl_G2dayBefore" runat="server" /></td></tr>
    <tr><td>کل</td><td><asp:Label ID="lbl_MALL" runat="server" /></td><td><asp:Label ID="lbl_GALL" runat="server" /></td></tr>
</table>
<asp:Label ID="lbl_Online" runat="server" />
<p>از: <asp:DropDownList ID="Drp_DayFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="Drp_MonthFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="Drp_YearFrom" runat="server" />
تا: <asp:DropDownList ID="Drp_DayTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="Drp_MonthTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="Drp_YearTo" runat="server" />
<asp:ImageButton ID="btn_Report" runat="server" AlternateText="گزارش" OnClick="btn_Report_Click" /></p>
<div id="chart"><%= Session["Title"] %><br />روز: <%= Session["LogDate"] %><br />بازدید: <%= Session["gVisitedUser"] %><br />بازدیدکننده: <%= Session["mVisitedUser"] %></div>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" OnPageIndexChanging="GridView1_PageIndexChanging">
    <Columns>
        <asp:BoundField DataField="LogDate" HeaderText="روز" DataFormatString="{0:yyyy-MM-dd}" />
        <asp:BoundField DataField="gVisitedUser" HeaderText="بازدید" />
        <asp:BoundField DataField="mVisitedUser" HeaderText="بازدیدکننده" />
    </Columns>
</asp:GridView>
