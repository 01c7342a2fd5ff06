/*
 * Shows one poll's results as a 3D column chart. On first load, when the route carries a pollid,
 * it saves the shop id and poll id in hidden fields and calls setView. setView reads the poll and,
 * if a row exists, fills the literal with the markup from CreateChart. CreateChart reads the poll
 * again by the id in HF_ID, sets the question label and builds chart XML from the answers that
 * have both text and votes. Exceptions raised inside setView, CreateChart included, are shown
 * through ShowMessage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace RAD.fa.UC
{
    public partial class pollchart : RAD.BaseClass.UnSecureForm
    {
        /// <summary>
        /// Supplies GetPoll_ByPollID, which is called once in setView and again in CreateChart.
        /// </summary>
        TPoll clsPoll = new TPoll();
        /// <summary>
        /// Holds the latest poll table; CreateChart replaces the one setView loaded.
        /// </summary>
        DataTable dataTable = new DataTable();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip the lookup and rendering entirely.
            if (!IsPostBack)
            {
                // Without a pollid route value, nothing is stored or shown.
                if (this.Page.RouteData.Values["pollid"] != null)
                {
                    Generals generalFunc = new Generals();
                    HFShopID.Value = generalFunc.GetShopID().ToString();
                    // The hidden fields carry the ids to setView and CreateChart, which parse them
                    // back with Convert.ToInt32; a non-numeric pollid throws FormatException there
                    // and ends up as the error message.
                    HF_ID.Value = this.Page.RouteData.Values["pollid"].ToString();
                    setView();
                }
            }
        }
        private void setView()
        {
            try
            {
                int ShopID = Convert.ToInt32(HFShopID.Value);
                int ID = Convert.ToInt32(HF_ID.Value);

                dataTable = clsPoll.GetPoll_ByPollID(ID);
                // CreateChart reads Rows[0] directly, so this check keeps an unknown id with an
                // empty table from reaching it.
                if (dataTable.Rows.Count > 0)
                    FCLiteral.Text = CreateChart();
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error);
            }
        }

        private string CreateChart()
        {

            int ID = Convert.ToInt32(HF_ID.Value);
            dataTable = clsPoll.GetPoll_ByPollID(ID);
            lbl_Question.Text = dataTable.Rows[0]["Question"].ToString();
            // Root element of the chart data. Its attributes are single-quoted, so each answer
            // name below goes through SecurityElement.Escape, which turns an apostrophe into
            // &apos; and < > & " into entities.
            string html = "<graph caption='' subCaption='' decimalPrecision='0' showNames='1'  numberSuffix=''  pieSliceDepth='30' formatNumberScale='0'>";
            // Each slot is added only when its answer text is non-empty and its count text is not
            // "0". For example, Answer1 "Yes" with 12 votes and Answer2 "No" with 0 give a single
            // set element with value 12. Every slot keeps its own fixed color.
            if (dataTable.Rows[0]["Answer1"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer1"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer1"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer1"].ToString() + "' color='AFD8F8' />";
            if (dataTable.Rows[0]["Answer2"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer2"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer2"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer2"].ToString() + "' color='F6BD0F' />";
            if (dataTable.Rows[0]["Answer3"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer3"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer3"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer3"].ToString() + "' color='8BBA00' />";
            if (dataTable.Rows[0]["Answer4"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer4"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer4"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer4"].ToString() + "' color='FF8E46' />";
            if (dataTable.Rows[0]["Answer5"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer5"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer5"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer5"].ToString() + "' color='008E8E' />";
            if (dataTable.Rows[0]["Answer6"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer6"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer6"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer6"].ToString() + "' color='D64646' />";
            if (dataTable.Rows[0]["Answer7"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer7"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer7"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer7"].ToString() + "' color='8E468E' />";
            if (dataTable.Rows[0]["Answer8"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer8"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer8"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer8"].ToString() + "' color='588526' />";
            if (dataTable.Rows[0]["Answer9"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer9"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer9"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer9"].ToString() + "' color='B3AA00' />";
            if (dataTable.Rows[0]["Answer10"].ToString() != string.Empty && dataTable.Rows[0]["CountAnswer10"].ToString() != "0") html += "<set name='" + System.Security.SecurityElement.Escape(dataTable.Rows[0]["Answer10"].ToString()) + "' value='" + dataTable.Rows[0]["CountAnswer10"].ToString() + "' color='008ED6' />";
            html += "</graph>";

            // Renders the column chart movie from a relative path at 580 by 300 with chart id
            // VotingSystem, passing the XML built above as inline data.
            return InfoSoftGlobal.FusionCharts.RenderChart("../FusionCharts/FCF_Column3D.swf", "", html, "VotingSystem", "580", "300", false, false);

        }

    }
}
