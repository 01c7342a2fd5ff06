/*
 * Dashboard control that turns a two-column DataTable into FusionCharts column-chart HTML, giving
 * each bar a colour from a fixed list. Labels have their word order reversed when the admin
 * language is "1". Page_Load calls FillReports only on the first load and ignores any exception.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data;
using System.Data.SqlClient;
using InfoSoftGlobal;

namespace RAD.Dalnetra.UC
{
    public partial class main : RAD.BaseClass.UnSecureForm
    {
        Reports RpClass = new Reports();
        /// <summary>
        /// 24 hex colour codes, with the second twelve repeating the first. Bar i takes colors[i].
        /// </summary>
        string[] colors = new string[]{ "AFD8F8",
"F6BD0F",
"8BBA00",
"FF8E46",
"008E8E",
"D64646",
"8E468E",
"588526",
"B3AA00",
"008ED6",
"9D080D",
"A186BE",
"AFD8F8",
"F6BD0F",
"8BBA00",
"FF8E46",
"008E8E",
"D64646",
"8E468E",
"588526",
"B3AA00",
"008ED6",
"9D080D",
"A186BE"};
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    FillReports();
                }
            }
            catch
            {
            }
        }

        private void FillReports()
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Column 0 gives each bar's value and column 1 its label. For example, a row (15, "Red
        /// Shoes") with language "1" becomes &lt;set name='Shoes Red ' value='15' color='AFD8F8'
        /// /&gt;. The chart has id myNext, is 580 by 300, and has debug mode turned off.
        /// </summary>
        public string CreateCharts(DataTable dt, string title)
        {
            string strXML = "";
            strXML = strXML + "<graph caption='" + title + "' xAxisName='' yAxisName='' decimalPrecision='0' formatNumberScale='0'>";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
               
                strXML += string.Format("<set name='{1}' value='{0}' color='{2}' />", dt.Rows[i][0].ToString(), ReverseSTR(dt.Rows[i][1].ToString()), colors[i]);
            }
            strXML += "</graph>";
            return FusionCharts.RenderChartHTML("../FusionCharts/FCF_Column3D.swf", "", strXML, "myNext", "580", "300", false);
        }
        /// <summary>
        /// Reverses word order only, not characters, and leaves a trailing space. For example, "a b
        /// c" becomes "c b a ". Any other language returns the input unchanged.
        /// </summary>
        private string ReverseSTR(string str)
        {
            if (CurrentLangAdmin == "1")
            {


                string[] words = str.Split(' ');
                string reveresethestring = "";

                for (int i = words.Length - 1; i >= 0; i--)
                {
                    reveresethestring = reveresethestring + words[i] + " ";

                }
                return reveresethestring;
            }

            else
                return str;
        }
    }
}
