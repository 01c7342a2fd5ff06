/*
 * Shows a public picture gallery. On first load it fills a dropdown of gallery categories with
 * per-category picture counts, then renders the selected category's pictures as HTML into a label.
 * Changing the dropdown re-renders the list for the new group. The column count setting is copied
 * into a hidden field on every request, with 4 as the fallback when reading it throws.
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

namespace RAD.en.UC
{
    public partial class gallery : RAD.BaseClass.UnSecureForm
    {
        /// <summary>
        /// Data helpers for company settings, categories and gallery pictures, each created per
        /// control instance.
        /// </summary>
        Company CoClass = new Company();        
        TCatg CatgClass = new TCatg();
        PicGallery GallClass = new PicGallery();
        //*************
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before the IsPostBack check, so the hidden field is refreshed on postbacks
                // too.
                SetResizePicInfo();

                if (!IsPostBack)
                {
                    // The dropdown must be filled first, because BindNewsList reads
                    // Drp_Groups.SelectedValue, which is the first category's Id when nothing has
                    // been selected yet.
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
                DataTable coDt = CoClass.Get_Items(getLanguageID());
                if (coDt.Rows.Count > 0)
                {
                    HiddenField_Count_Gall_Col.Value = coDt.Rows[0]["GallColCount"].ToString();
                }
            }
            catch
            {
                HiddenField_Count_Gall_Col.Value = "4";               
            }
        }

        //*************************Bind News List
        private void BindNewsList()
        {
            try
            {
                DataTable Dt = GallClass.SelByGroupId(Drp_Groups.SelectedValue);
                                
                if (Dt.Rows.Count > 0)
                {
                    lbl_List.Text = "";
                    for (int i = 0; i < Dt.Rows.Count; i++)
                    {
                        string col=" ";
                        string colclass = "";                                              
                        // Every third picture closes a row: for i = 2, x = 3 and t = 0, so it gets
                        // the column-last class and a spacer div after it, while i = 0 and i = 1
                        // get a single space instead.
                        int x=i+1;
                        int t = x % 3;
                        if (t == 0 && i > 1)
                        {
                            col=" column-last ";
                            colclass = "<div class='space'></div>";
                        }
                        

                        lbl_List.Text += "<div class='percent-one-third"+ col  +"box fadeInDown'>";
                        // File names and captions are attribute-encoded before going into the
                        // markup; the thumbnail is served through MakeThumbnailH.aspx with size
                        // 160.
                        lbl_List.Text += "<a href='/files/" + HttpUtility.HtmlAttributeEncode(Dt.Rows[i]["largepic"].ToString()) + "' class='group1 cboxElement' title='"+ HttpUtility.HtmlAttributeEncode(Dt.Rows[i]["picname"].ToString()) +"'>";
                        lbl_List.Text += "<span class='item-on-hover'><span class='hover-image'><i class='fa fa-search'></i></span></span>";
                        lbl_List.Text += "<img class='team-avatar' src='/MakeThumbnailH.aspx?file=/files/" + HttpUtility.HtmlAttributeEncode(Dt.Rows[i]["smallpic"].ToString()) + "&size=160' alt=' ' />";
                        lbl_List.Text += "</a>";
                        lbl_List.Text += "</div>";
                        lbl_List.Text += colclass;
                    }
                }
                else
                {
                    // Replaces any earlier list, so switching to an empty group leaves no stale
                    // pictures.
                    lbl_List.Text = "There is no image in this group!";
                }

            }
            catch { }
        }//------------------------

        //*************BindDrpCatg
        private void BindDrpCatg()
        {
            string strConn = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
            MySqlConnection Conn = new MySqlConnection(strConn);
            try
            {
                Drp_Groups.Items.Clear();
                // Item i gets text like "Name  (12)" and its Id as the value; the count comes from
                // one extra query per category.
                DataTable Dt = CatgClass.GetAllCategories(getLanguageID(),104);
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Drp_Groups.Items.Insert(i, Dt.Rows[i]["CategoryName"].ToString()+"  ("+ GallClass.GetCountByGroup(getLanguageID(), Dt.Rows[i]["Id"].ToString()).Rows[0][0].ToString()+")");
                    Drp_Groups.Items[i].Value = Dt.Rows[i]["Id"].ToString();
                }
            }
            catch { Conn.Close(); }
        }//---------------------------------

        private void SetMetaData()
        {
            try
            {

                DataTable Dt = CoClass.Get_Items(getLanguageID());
                if (Dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();

                    this.Page.Title = Dt.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(Dt.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(Dt.Rows[0]["Keyword"].ToString());
                }
            }
            catch { }
        }
        //*****************
        protected void Drp_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds lbl_List from scratch for the newly selected group.
            BindNewsList();
        }


        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("/en/imgGallery");
        }
    }
}
