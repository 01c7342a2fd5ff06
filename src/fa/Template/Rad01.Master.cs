using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RAD.BaseClass;
using System.Data;
using System.IO;


namespace RAD.fa.Template
{
    public partial class Rad01 : MasterPage
    {
        TMenu MenuClass = new TMenu();
        TPage PageClass = new TPage();

        TBrands BrandClass = new TBrands();
        Company CompClass = new Company();
        EventsPopup EvClass = new EventsPopup();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // Padding is added only when the "current" route value exists and is not
                    // "home". The site root and the home route get the background colour alone.
                    if (Page.RouteData.Values["current"] != null)
                    {
                        if (Page.RouteData.Values["current"].ToString() != "home")
                        {
                            tdcontent.Attributes.Add("Style", "background-color: #FFF;Padding:20px");
                        }
                        else
                            tdcontent.Attributes.Add("Style", "background-color: #FFF");
                    }
                    else
                        tdcontent.Attributes.Add("Style", "background-color: #FFF");
                    // If no page named "sitemap" is found, Rows[0] throws and the catch below
                    // leaves the sitemap empty.
                    lbl_sitemap.Text = PageClass.SelByPName(1, "sitemap").Rows[0]["Body"].ToString();
                }
                catch
                {
                    lbl_sitemap.Text = "";
                }
                FillData();
                try
                {
                    DataTable dtimg = CompClass.Get_Items(1);
                    // The logo file name from the first company row is served from /eimg/. A
                    // missing row leaves the image URL unchanged.
                    Img_Logo.ImageUrl = "/eimg/" + dtimg.Rows[0]["Logo"].ToString();
                }
                catch
                { }
                SetPopup();
            }
        }
        /// <summary>
        /// The popup is built only when popup rows exist and no "current" route value is present.
        /// In that case the template file's ###Content### marker is replaced with the first row's
        /// Comment. In every other case, including a read error, the function
        /// pop_up_light_box_with_delay is defined with an empty body so calling it does nothing.
        /// </summary>
        private void SetPopup()
        {
            try
            {

                DataTable dt = EvClass.GetHomePopUp(1);
                lbl_Popup.Text = "";

                if(dt.Rows.Count>0 && Page.RouteData.Values["current"]==null)
                {
                    string sPagePath = Server.MapPath("~/Data/Inc_Popup_fa.txt");
                    FileStream F = new FileStream(sPagePath, FileMode.Open, FileAccess.Read);
                    StreamReader FR = new StreamReader(F);

                    string t = FR.ReadToEnd();
                    FR.Close();
                    F.Close();

                    t = t.Replace("###Content###", dt.Rows[0]["Comment"].ToString());
                    lbl_Popup.Text = t;
                }
                else
                {
                    lbl_Popup.Text = "<script language='javascript'>function pop_up_light_box_with_delay(secs){}</script>";
                }
            }
            catch
            {
                lbl_Popup.Text = "<script language='javascript'>function pop_up_light_box_with_delay(secs){}</script>";
            }
        }
        private void FillData()
        {
            try
            {
                DataSet ds = new DataSet();
                UnSecureForm userForm = new UnSecureForm();
                ds = MenuClass.GetAllItemsByPermission(1, userForm.GetCurrentUserRole());

                DataSet AllMenu = new DataSet();
                AllMenu = MenuClass.GetAllItemsByPermission(1, userForm.GetCurrentUserRole());

                AllMenu.DataSetName = "Menus";
                AllMenu.Tables[2].TableName = "Menu";
                // As in other menu builders, the nested relation puts each row inside its parent's
                // element. It needs unique MenuID values and ParentID values that match an
                // existing MenuID.
                DataRelation dr = new DataRelation("ParentChild", AllMenu.Tables["Menu"].Columns["MenuID"], AllMenu.Tables["Menu"].Columns["ParentID"], true);
                dr.Nested = true;
                AllMenu.Relations.Add(dr);

                DataTable dtFooter = ds.Tables[1];
                string sep = "";
                string sephead = ":: ";
                for (int i = 0; i < dtFooter.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dtFooter.Rows[i]["ShowFooter"]) == 1)
                    {
                        sep = "&nbsp;|&nbsp;";
                    }
                    if (Convert.ToInt32(dtFooter.Rows[i]["ShowHeader"]) == 1)
                    {
                        sephead = "&nbsp;&nbsp;&nbsp;&nbsp;::&nbsp;";
                    }
                }

                DataTable dtcopy = PageClass.SelByPName(1, "pcopyright");
                if (dtcopy.Rows.Count > 0)
                    lbl_CopyRight.Text = dtcopy.Rows[0]["Body"].ToString();
            }
            catch
            {
            }
        }

        protected void Lb_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the listed words, hyphens and single quotes before the length check. For
                // example, "a'b-c" becomes "abc", which has length 3 and is redirected to
                // /fa/find/abc. Two characters or fewer cause no redirect.
                txb_Search.Text = txb_Search.Text.Replace("select", "").Replace("delete", "").Replace("-", "").Replace("drop", "").Replace("'", "");
                if (txb_Search.Text.Length > 2)
                    Response.Redirect("/fa/find/" + txb_Search.Text);

            }
            catch
            {
            }
        }
    }
}
