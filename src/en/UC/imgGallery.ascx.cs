using System;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.en.UC
{

    public partial class imgGallery : BaseClass.UnSecureForm
    {
        Company CoClass = new Company();
        TCatg CatgClass = new TCatg();
        PicGallery GallClass = new PicGallery();

        /// <summary>
        /// SetResizePicInfo must run before BindNewsList, because RepeatColumns reads the hidden
        /// field it fills. It also runs on postbacks, so the value is there when the group changes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                SetResizePicInfo();

                if (!IsPostBack)
                {
                    SetMetaData();
                    BindDrpCatg();
                    BindNewsList();
                }
            }
            catch { }

        }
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
        private void BindNewsList()
        {
            try
            {
                DataTable dt = GallClass.SelByGroupId(Drp_Groups.SelectedValue);
                if (dt.Rows.Count > 0)
                {
                    DataList_Gall.DataSource = dt;
                    DataList_Gall.DataBind();
                    // The group title comes from the first row, which assumes all rows share one
                    // GName.
                    lbl_GTitle.Text = dt.Rows[0]["GName"].ToString();
                    // DataList applies RepeatColumns when it renders, so setting it after DataBind
                    // still takes effect. A non-numeric value throws here, and the view is then
                    // left unchanged.
                    DataList_Gall.RepeatColumns = Convert.ToInt32(HiddenField_Count_Gall_Col.Value);

                    // View 1 shows the images. View 0 is shown when the group has none.
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                    MultiView1.ActiveViewIndex = 0;
            }
            catch { }
        }
        private void BindDrpCatg()
        {
            string s = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection cn = new MySqlConnection(s);

            try
            {
                Drp_Groups.Items.Clear();
                DataTable dt = CatgClass.GetAllCategories(getLanguageID(), 104);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Same pattern as the gallery control: name plus count, with one count query
                    // per category.
                    Drp_Groups.Items.Insert(i, dt.Rows[i]["CategoryName"].ToString() + "  (" + GallClass.GetCountByGroup(getLanguageID(), dt.Rows[i]["Id"].ToString()).Rows[0][0].ToString() + ")");
                    Drp_Groups.Items[i].Value = dt.Rows[i]["Id"].ToString();
                }
            }
            catch
            {
                cn.Close();
            }
        }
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
            catch { }
        }
        protected void Drp_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindNewsList();
        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("/en/imgGallery");
        }
    }
}
