/*
 * On the first request, reads a DataSet from Log.GetHomeStatistics and fills four pairs of labels
 * from its first four tables. It then shows the application-wide "OnlineUsers" value. Each pair
 * has its own try block, so a missing table, row or column shows "---" for that pair alone and
 * leaves the others filled.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using RAD.BLL;
using RAD.BaseClass;

namespace RAD.fa.UC
{
    public partial class Statistics : UnSecureForm
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                System.Data.DataSet dt=new System.Data.DataSet();
                dt = Log.GetHomeStatistics();
                try
                {
                    lbl_Today.Text = dt.Tables[0].Rows[0]["mVisitedUser"].ToString();
                    // The second label of each pair shows the g column minus the m column. For
                    // example, gVisitedUser 120 and mVisitedUser 45 show 75. Tables 1 to 3 use the
                    // Sg and Sm columns instead.
                    lbl_GTody.Text = (Convert.ToInt32(dt.Tables[0].Rows[0]["gVisitedUser"])-Convert.ToInt32(dt.Tables[0].Rows[0]["mVisitedUser"])).ToString();
                }
                catch (Exception ex) { lbl_GTody.Text = lbl_Today.Text = "---"; }

                try
                {
                    lbl_Yesterday.Text = dt.Tables[1].Rows[0]["SmVisitedUser"].ToString();
                    lbl_GYesterday.Text = (Convert.ToInt32(dt.Tables[1].Rows[0]["SgVisitedUser"]) - Convert.ToInt32(dt.Tables[1].Rows[0]["SmVisitedUser"])).ToString();
                }
                catch (Exception ex) { lbl_GYesterday.Text = lbl_Yesterday.Text = "---"; }

                try
                {
                    lbl_2dayBefore.Text = dt.Tables[2].Rows[0]["SmVisitedUser"].ToString();
                    lbl_G2dayBefore.Text = (Convert.ToInt32(dt.Tables[2].Rows[0]["SgVisitedUser"]) - Convert.ToInt32(dt.Tables[2].Rows[0]["SmVisitedUser"])).ToString();
                }
                catch (Exception ex) { lbl_G2dayBefore.Text = lbl_2dayBefore.Text = "---"; }

                try
                {
                    lbl_MALL.Text = dt.Tables[3].Rows[0]["SmVisitedUser"].ToString();
                    lbl_GALL.Text = (Convert.ToInt32(dt.Tables[3].Rows[0]["SgVisitedUser"]) - Convert.ToInt32(dt.Tables[3].Rows[0]["SmVisitedUser"])).ToString();
                }
                catch (Exception ex) { lbl_GALL.Text = lbl_MALL.Text = "---"; }
                // Reads the shared application-state entry; Convert.ToString accepts whatever type
                // is stored there.
                lbl_Online.Text = "بازدیدکننده آنلاین : "+ Convert.ToString(Application["OnlineUsers"]);
            }
        }
    }
}
