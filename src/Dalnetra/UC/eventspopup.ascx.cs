/*
 * Manages the admin list of event popup entries for the current admin language, switching one
 * MultiView between an insert form (0), a grid of rows (1), an edit form (2) and an error view
 * (3). On first load, a query string id opens the edit form; otherwise the grid is shown. The grid
 * reads straight from MySQL, while load, insert, update and delete go through the EventsPopup
 * helper. Each successful insert, update or delete rebinds the grid and returns to view 1.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using MySqlConnector;

namespace RAD.Dalnetra.UC
{
    public partial class eventspopup : RAD.BaseClass.UnSecureForm
    {
        /// <summary>
        /// One EventsPopup helper per control instance, shared by the delete, load, insert and
        /// update handlers.
        /// </summary>
        EventsPopup NewsClass = new EventsPopup();
        /// <summary>
        /// Null until setEditItems loads a row for editing; nothing else reads it.
        /// </summary>
        DataTable NTable;

        protected void Page_Load(object sender, EventArgs e)
        {
            //********************************************
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                // For the browser name checked above, sets the editor's private capability flags
                // through reflection, so the editor treats capabilities as already read and the
                // browser as supported. The next block does the same for RadEditor2.
                System.Reflection.FieldInfo _browserCapabilitiesRetrieved = typeof(Telerik.WebControls.RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                _browserCapabilitiesRetrieved.SetValue(RadEditor1, true);

                System.Reflection.FieldInfo _isSupportedBrowser = typeof(Telerik.WebControls.RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                _isSupportedBrowser.SetValue(RadEditor1, true);
            }
            if (Request.Browser.Browser.ToLowerInvariant() == "firefox")
            {
                System.Reflection.FieldInfo _browserCapabilitiesRetrieved = typeof(Telerik.WebControls.RadEditor).GetField("_browserCapabilitiesRetrieved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                _browserCapabilitiesRetrieved.SetValue(RadEditor2, true);

                System.Reflection.FieldInfo _isSupportedBrowser = typeof(Telerik.WebControls.RadEditor).GetField("_isSupportedBrowser", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                _isSupportedBrowser.SetValue(RadEditor2, true);
            }
            //**********************************************
            try
            {
                //**********Skin in Farsi ************
                if (CurrentLangAdmin == "1")
                {
                    // When CurrentLangAdmin is "1", both editors get the right-to-left skin; this
                    // runs on every request, postbacks included.
                    RadEditor1.Skin = "defaultrtl";
                    RadEditor2.Skin = "defaultrtl";
                }
                //***************

                if (!IsPostBack)
                {
                    // The presence of the newshgfdid key, whatever its value, decides between the
                    // edit form and the grid.
                    if (Request.QueryString["newshgfdid"] != null) setEditItems();
                    else
                    {
                        BindGrid();
                        MultiView1.ActiveViewIndex = 1;
                    }
                }
            }
            catch { }
        }
        //=============================
        private void BindGrid()
        {
            // Lists rows for the current admin language, newest first by NewsID; the language goes
            // in as a parameter, not as part of the SQL text.
            string strConn = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection Conn = new MySqlConnection(strConn);
            try
            {
                string sqlExp = "SELECT * FROM TEventsPopup where lang=@lang ORDER BY NewsID DESC";
                MySqlDataAdapter Da = new MySqlDataAdapter(sqlExp, Conn);
                Da.SelectCommand.Parameters.AddWithValue("@lang", CurrentLangAdmin);
                DataSet Ds = new DataSet();
                Conn.Open();
                Da.Fill(Ds, "dtest");
                // The connection is closed after Fill and again in the catch; a failed query skips
                // DataBind and leaves the grid as it was.
                Conn.Close();
                GridView1.DataSource = Ds.Tables[0];
                GridView1.DataBind();
            }
            catch { Conn.Close(); }
        } //******************
        protected void delnews(Object sender,CommandEventArgs e)
        {
            try
            {
                // The row's command argument carries the id; a non-numeric argument throws before
                // the delete, and no message is shown.
                NewsClass.DelByNewsId(Convert.ToInt32(e.CommandArgument));
                BindGrid();
                ShowMessage("حذف با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
            }
            catch
            { }
        } //*********gridview
        protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }
        //*************
        //**************Seting Items
        private void setEditItems()
        {
            try
            {
                // Loads the row for the query string id, with -1 as the second argument; a
                // non-numeric id throws into the catch, which shows view 3.
                NTable = NewsClass.GetNews_ByNewsID(Convert.ToInt32(Request.QueryString["newshgfdid"]),-1);
                if (NTable.Rows.Count > 0)
                {
                    // Keeps the id in a label so Btn_Update_Click can read it back on the
                    // postback.
                    lbl_HidNewsID.Text = Request.QueryString["newshgfdid"].ToString();
                    txb_ESmallDesc.Text = NTable.Rows[0]["SmallDesc"].ToString();
                    txb_ETitle.Text = NTable.Rows[0]["Title"].ToString();
                    RadEditor2.Html= NTable.Rows[0]["Comment"].ToString();
                    lbl_Date.Text = NTable.Rows[0]["PDate"].ToString();
                    // Status is read as an integer, and any non-zero value checks the box: 0 gives
                    // false, 1 gives true.
                    ch_Status.Checked = Convert.ToBoolean(Convert.ToInt32(NTable.Rows[0]["Status"]));
                    MultiView1.ActiveViewIndex = 2;
                }
                else
                {
                    ShowMessage("خطا در ورود اطلاعات", BaseClass.MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch {
                ShowMessage("Error Detected", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }
        //***************Insert News
        protected void Btn_Insert_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores both the server's current DateTime and a Persian date string from
                // ClsDate; the checkbox becomes 1 or 0, and the picture field is the literal
                // "nopic".
                ClsDate objDate = new ClsDate();
                string cdate = objDate.GetPersianDate();

                NewsClass.Insert_NewsItems(20, 0, System.DateTime.Now, txb_SmallDesc.Text, null, Convert.ToInt32(ch_statusNew.Checked), "", 0, Convert.ToInt32(CurrentLangAdmin), txb_Title.Text, cdate, null, "nopic", RadEditor1.Html, null);
                //**** Message
                ShowMessage("مورد جدید با موفقیت ثبت شد", BaseClass.MessageType.FinalAction);
                //********
                BindGrid();
                // The insert form is not cleared here; formCleaner runs when LinkButton1 reopens
                // it.
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        } //***********************
        //*************
        private void formCleaner()
        {
            // Resets the insert form only; setEditItems refills the edit form's fields instead.
            txb_SmallDesc.Text = "";
            txb_Title.Text = "";
            RadEditor1.Html = "";
            ch_statusNew.Checked = false;
        } //********************************
        //*******************************Update 
        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                // The id comes from lbl_HidNewsID, so setEditItems must have run on first load;
                // empty or non-numeric label text throws, and the catch shows view 3.
                NewsClass.Update_NewsItems(txb_ETitle.Text, txb_ESmallDesc.Text, "", RadEditor2.Html, "nopic", Convert.ToInt32(ch_Status.Checked),Convert.ToInt32(CurrentLangAdmin), Convert.ToInt32(lbl_HidNewsID.Text));

                //**** Message
                ShowMessage("تغییرات با موفقیت انجام شد", BaseClass.MessageType.FinalAction);
                //********
                BindGrid();
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
                ShowMessage("بروز خطا", BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 3;
            }
        }//********************

        //****************Buttons
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            try
            {
                formCleaner();
                // Clears the insert form before showing it, so values from an earlier insert don't
                // remain.
                MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            try
            {
                BindGrid();
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }

    }
}
