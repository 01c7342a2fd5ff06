/*
 * Shows a menu tree and a list of files for one product chosen from a drop-down. On the first
 * request, the menu rows allowed for the current language and role become nested XML for the
 * TreeView. When a route value "Sel" is present, the products for that GUID fill the drop-down.
 * Choosing a product or paging the grid both rebind the grid through one method, using the
 * drop-down's current value. Failures in loading are swallowed, leaving the affected control
 * empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using RAD;
using RAD.en;

namespace RAD.en.UC
{
    public class filesview : RAD.BaseClass.UnSecureForm
    {
        /// <summary>
        /// Data-access helpers are created once per control instance, so each request gets new
        /// ones.
        /// </summary>
        Product ProdClass = new Product();
        TMenu MenuClass = new TMenu();
        TFile fileClass = new TFile();

        protected XmlDataSource xmlDataSource;
        protected TreeView TreeView1;
        protected DropDownList drp_Products;
        protected GridView Grid_Files;

        #region Property
        DataTable fTable;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // The tree and drop-down are filled only on the first request; postbacks depend on the
            // controls keeping their own state.
            if (!IsPostBack)
            {
                FillData();
                drp_Products.Visible = false;
                if (this.Page.RouteData.Values["Sel"] != null)
                {
                    SetEdit(this.Page.RouteData.Values["Sel"].ToString());
                    // The placeholder is always item 0, so a count above 1 means at least one real
                    // product was loaded.
                    if (drp_Products.Items.Count > 1)
                        drp_Products.Visible = true;
                }
            }
        }
        private void FillData()
        {
            try
            {
                DataSet ds = new DataSet();

                RAD.BaseClass.UnSecureForm unsFrm = new RAD.BaseClass.UnSecureForm();
                // The role comes from a separately created UnSecureForm instance rather than from
                // this control.
                ds = MenuClass.GetAllItemsByPermission(getLanguageID(), unsFrm.GetCurrentUserRole());

                ds.DataSetName = "Menus";
                ds.Tables[0].TableName = "Menu";

                // The true flag also creates constraints, so every non-null ParentID must match
                // some MenuID. Otherwise adding the relation throws, and the empty catch leaves
                // the tree unbound.
                DataRelation relation = new DataRelation("ParentChild",
                    ds.Tables["Menu"].Columns["MenuID"],
                    ds.Tables["Menu"].Columns["ParentID"], true);
                // Nesting places each child row's element inside its parent's element in GetXml,
                // which is what gives the TreeView its levels.
                relation.Nested = true;
                ds.Relations.Add(relation);

                xmlDataSource.Data = ds.GetXml();
                TreeView1.CollapseAll();
            }
            catch { }
        }
        #region Edit
        /// <summary>
        /// If no row matches the GUID, the drop-down stays empty with no placeholder, and Page_Load
        /// keeps it hidden.
        /// </summary>
        protected void SetEdit(string GUIDInput)
        {
            try
            {
                DataTable dtProd = ProdClass.Get_ProductByGUID(GUIDInput.ToString(), getLanguageID());
                if (dtProd.Rows.Count > 0)
                {
                    drp_Products.DataSource = dtProd;
                    drp_Products.DataTextField = "Name";
                    drp_Products.DataValueField = "ProductID";
                    drp_Products.DataBind();

                    // The placeholder's value of "0" still reaches BindFilesList when picked,
                    // which then asks for the files of product 0.
                    ListItem item = new ListItem("انتخاب محصول", "0");
                    drp_Products.Items.Insert(0, item);
                }
            }
            catch { }
        }
        #endregion
        #region Events
        protected void drp_Products_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-numeric selected value would make Convert.ToInt64 throw, and this handler does
            // not catch it.
            DropDownList drp = (DropDownList)sender;
            BindFilesList(Convert.ToInt64(drp.SelectedValue));
        }
        private void BindFilesList(long ProdID)
        {
            try
            {
                Grid_Files.DataSource = fileClass.GetByProductID(ProdID);
                Grid_Files.DataBind();
            }
            catch { }
        }
        /// <summary>
        /// Only data rows get the "row" class; header, footer and pager rows keep their defaults.
        /// </summary>
        protected void Grid_Files_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow) e.Row.CssClass = "row";
        }
        /// <summary>
        /// The page index is set before rebinding, so the grid shows the new page of the same
        /// product's files.
        /// </summary>
        protected void Grid_Files_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Files.PageIndex = e.NewPageIndex;
            BindFilesList(Convert.ToInt64(drp_Products.SelectedValue));
        }
        #endregion
    }
}
