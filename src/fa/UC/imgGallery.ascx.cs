/*
 * Shows an image gallery either as a list of groups (MultiView1 view 0) or as the pictures of one
 * group (view 1). The route value Sel picks the group. SetResizePicInfo stores a column count from
 * the company settings in a hidden field, and BindNewsList reads it to lay out the pictures. On
 * the first load the page also sets metadata, binds the group list through parameterised MySQL
 * queries on View_imgGalley_Groups, and, when Sel is given, copies that group's subtype into
 * HiddenField_SubType.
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
using RAD.BLL;
using RAD.BaseClass;

namespace RAD.fa.UC
{
    public partial class imgGallery : UnSecureForm
    {
        private Company CoClass = new Company();
        private TCatg CatgClass = new TCatg();
        private PicGallery GallClass = new PicGallery();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // This runs before the first-load block, so HiddenField_Count_Gall_Col is already
                // set when BindNewsList reads it.
                SetResizePicInfo();
                if (!IsPostBack)
                {
                    SetMetaData();
                    BindDrpCatg();
                    BindNewsList();

                    if (this.Page.RouteData.Values["Sel"] != null)
                    {
                        string SQLCON = System.Configuration.ConfigurationManager.ConnectionStrings["AlsaVikConnectionString"].ConnectionString;
                        MySqlConnection SQLConnect = new MySqlConnection(SQLCON);
                        try
                        {
                            // A non-numeric Sel throws here, and the catch closes the connection.
                            int id = Convert.ToInt32(this.Page.RouteData.Values["Sel"]);
                            string SQLCmd;
                            SQLCmd = "select * from View_imgGalley_Groups where Glang=@Lang and groupid=@GroupId";
                            MySqlDataAdapter CMD = new MySqlDataAdapter(SQLCmd, SQLConnect);
                            // The language and group id go in as parameters rather than being
                            // joined into the SQL text.
                            CMD.SelectCommand.Parameters.AddWithValue("@Lang", getLanguageID());
                            CMD.SelectCommand.Parameters.AddWithValue("@GroupId", id.ToString());
                            DataSet DS = new DataSet();
                            SQLConnect.Open();
                            // The filled table is named dtest, and DS.Tables[0] refers to that
                            // same table.
                            CMD.Fill(DS, "dtest");
                            SQLConnect.Close();
                            if (DS.Tables[0].Rows.Count > 0)
                            {
                                HiddenField_SubType.Value = DS.Tables[0].Rows[0]["subtype"].ToString();
                            }
                        }
                        catch
                        {
                            SQLConnect.Close();
                        }
                    }
                    else
                    {
                        // Without Sel, Convert.ToInt32 on a null route value gave group 0 in
                        // BindNewsList; this then shows the group list view.
                        MultiView1.ActiveViewIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The first company row's GallColCount becomes the column count. An exception sets it to
        /// 4, but an empty table leaves the field as it was.
        /// </summary>
        private void SetResizePicInfo()
        {
            try
            {
                DataTable dt = CoClass.Get_Items(getLanguageID());

                if (dt.Rows.Count > 0)
                {
                    HiddenField_Count_Gall_Col.Value = dt.Rows[0]["GallColCount"].ToString();
                }
            }
            catch
            {
                HiddenField_Count_Gall_Col.Value = "4";
            }
        }

        /// <summary>
        /// Loads the pictures of the route's group. When rows come back it binds them, titles the
        /// view with the first row's GName and shows view 1; otherwise it shows view 0. A
        /// GallColCount of 4 lays the pictures out in four columns, and a non-numeric count throws
        /// after binding, before the view switches.
        /// </summary>
        private void BindNewsList()
        {
            try
            {
                int id = Convert.ToInt32(this.Page.RouteData.Values["Sel"]);
                DataTable dt = GallClass.SelByGroupId(id.ToString());

                if (dt.Rows.Count > 0)
                {
                    DataList_Gall.DataSource = dt;
                    DataList_Gall.DataBind();
                    lbl_GTitle.Text = dt.Rows[0]["GName"].ToString();
                    DataList_Gall.RepeatColumns = Convert.ToInt32(HiddenField_Count_Gall_Col.Value);
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                    MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists the groups with showplace 1 for the language, highest Priority first.
        /// </summary>
        private void BindDrpCatg()
        {
            
            string SQLCon = System.Configuration.ConfigurationManager.ConnectionStrings["AlsaVikConnectionString"].ConnectionString;
            MySqlConnection SQLConnect = new MySqlConnection(SQLCon);
            try
            {
                int id = Convert.ToInt32(this.Page.RouteData.Values["st"]);
                string SQLCmd;
                SQLCmd = "select * from View_imgGalley_Groups where showplace=1 and lang=@Lang order by Priority desc";
                MySqlDataAdapter CMD = new MySqlDataAdapter(SQLCmd, SQLConnect);
                CMD.SelectCommand.Parameters.AddWithValue("@Lang", getLanguageID());
                DataSet DS = new DataSet();
                SQLConnect.Open();
                CMD.Fill(DS, "dtest");
                SQLConnect.Close();
                DataList_Group.DataSource = DS.Tables[0];
                DataList_Group.DataBind();
            }
            catch
            {
                SQLConnect.Close();
            }
        }

        /// <summary>
        /// Sets the title, description and keywords from the first company row; if there is no row,
        /// nothing is set.
        /// </summary>
        private void SetMetaData()
        {
            try
            {
                DataTable dt = CoClass.Get_Items(getLanguageID());
                if (dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    this.Page.Title = dt.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(dt.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(dt.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads from the route's Sel value, not from the drop-down's selection.
        /// </summary>
        protected void Drp_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindNewsList();
        }

        /// <summary>
        /// Returns to the gallery's group list URL.
        /// </summary>
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            
            Response.Redirect("/fa/imgGallery");
        }
    }
}
