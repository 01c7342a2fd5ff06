using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using RAD.BaseClass;
using InfoSoftGlobal;

namespace RAD.en.Template
{
    //------------------------------------------------------------------
    public partial class Rad01 : System.Web.UI.MasterPage
    {
        private TMenu MenuClass = new TMenu();
        private TPage PageClass = new TPage();
        private TBrands BrandClass = new TBrands();
        private Company CompClass = new Company();
        private EventsPopup EvClass = new EventsPopup();

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
            }
        }
        #endregion

        #region Programmer's Functions

        /*Fill Program PopUp DIV*/
        private void SetPopup()
        {
            // Every path gives lbl_Popup a value. Any failure, such as a missing template file or
            // a missing Comment column, falls back to the same no-op pop_up_light_box_with_delay
            // stub as the no-popup branch.
            try
            {
                DataTable dt = EvClass.GetHomePopUp(0);
                lbl_Popup.Text = "";
                // The popup is used only when at least one popup row exists and the route carries
                // no "current" value. Only the first row is shown.
                if (dt.Rows.Count > 0 && Page.RouteData.Values["current"] == null)
                {
                    String File_Path_Name = Server.MapPath("~/Data/Inc_Popup_en.txt");
                    FileStream objStrm = new FileStream(File_Path_Name, FileMode.Open, FileAccess.Read);
                    StreamReader objSR = new StreamReader(objStrm);

                    String strContent = objSR.ReadToEnd();
                    objSR.Close();
                    objStrm.Close();


                    // String.Replace swaps every ###Content### in the template for the first row's
                    // Comment.
                    strContent = strContent.Replace("###Content###", dt.Rows[0]["Comment"].ToString());

                    lbl_Popup.Text = strContent;
                }
                else {
                    lbl_Popup.Text = "<script language='javascript'>function pop_up_light_box_with_delay(secs){}</script>";
                }
            }
            catch { 
                lbl_Popup.Text = "<script language='javascript'>function pop_up_light_box_with_delay(secs){}</script>";
            }
        }

        private void FillData()
        {
            #region ---- Is not used ---- 

            try
            {
                DataSet ds = new DataSet();

                UnSecureForm u = new UnSecureForm();
                ds = MenuClass.GetAllItemsByPermission(0, u.GetCurrentUserRole());

                DataSet AllMenu = new DataSet();
                AllMenu = MenuClass.GetAllItemsByPermission(0, u.GetCurrentUserRole());

                AllMenu.DataSetName = "Menus";
                AllMenu.Tables[0].TableName = "Menu";

                // The relation is created with constraints on, so every ParentID must match an
                // existing MenuID. Otherwise Add throws, and the empty catch swallows it.
                DataRelation parentChild = new DataRelation("ParentChild",
                  AllMenu.Tables["Menu"].Columns["MenuID"], AllMenu.Tables["Menu"].Columns["ParentID"], true);

                parentChild.Nested = true;
                AllMenu.Relations.Add(parentChild);

                // ds must hold at least two tables; the footer and header flags are read from the
                // second one.
                DataTable dtMenu = ds.Tables[1];

                string strFooterMenu = "";
                string strDevider = ":: ";

                for (int i = 0; i < dtMenu.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dtMenu.Rows[i]["ShowFooter"]) == 1)
                    {
                        strFooterMenu = "&nbsp;|&nbsp;";
                    }

                    if (Convert.ToInt32(dtMenu.Rows[i]["ShowHeader"]) == 1)
                    {
                        strDevider = "&nbsp;&nbsp;&nbsp;&nbsp;::&nbsp;";
                    }
                }
            }
            catch { }

            #endregion


        }

        #region Search

        protected void Lb_Search_Click(object sender, EventArgs e)
        {
        }

        #endregion



        #endregion
    }
    //------------------------------------------------------------------
}
