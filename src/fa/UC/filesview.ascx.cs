/*
 * Shows a menu tree built from the menu items the current user's role may see. When the route
 * carries a Sel value, it also shows a product drop-down whose choice lists that product's files
 * in a paged grid. FillData turns the flat menu table into nested XML through a parent-child
 * relation and hands it to the tree's XmlDataSource. The drop-down stays hidden unless it holds
 * more than its placeholder item.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RAD.BLL;
using RAD.BaseClass;

namespace RAD.fa.UC
{
    public partial class filesview : UnSecureForm
    {
        private Product ProdClass = new Product();
        private TMenu MenuClass = new TMenu();
        private TFile fileClass = new TFile();

        private DataTable fTable;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillData();
                drp_Products.Visible = false;

                // Sel holds the GUID passed to Get_ProductByGUID.
                if (this.Page.RouteData.Values["Sel"] != null)
                {
                    SetEdit(this.Page.RouteData.Values["Sel"].ToString());

                    // A count above 1 means there is at least one product besides the placeholder
                    // that SetEdit inserts.
                    if (drp_Products.Items.Count > 1)
                        drp_Products.Visible = true;
                }
            }
        }

        private void FillData()
        {
            try
            {
                //Get the Datastructure
                DataSet ds = new DataSet();
                UnSecureForm baseForm = new UnSecureForm();

                ds = MenuClass.GetAllItemsByPermission(getLanguageID(), baseForm.GetCurrentUserRole());

                // These names become the XML element names: a Menus root with one Menu element per
                // row.
                ds.DataSetName = "Menus";
                ds.Tables[0].TableName = "Menu";

                //create a relation
                DataRelation relation1 = new DataRelation("ParentChild", ds.Tables["Menu"].Columns["MenuID"], ds.Tables["Menu"].Columns["ParentID"], true);
                //Make a master-detail relationship
                relation1.Nested = true;
                //Add the relation to the dataset
                ds.Relations.Add(relation1);

                // Because the relation is nested, GetXml writes each child Menu inside its parent,
                // which gives the tree its levels. The relation's constraint makes the add throw
                // if a non-null ParentID has no matching MenuID, which leaves the tree without
                // data; top-level items therefore need a null ParentID.
                xmlDataSource.Data = ds.GetXml();
                TreeView1.CollapseAll();
            }
            catch
            {
            }
        }

        protected void SetEdit(string s)
        {
            try
            {
                DataTable dt = ProdClass.Get_ProductByGUID(s.ToString(), getLanguageID());

                if (dt.Rows.Count > 0)
                {
                    drp_Products.DataSource = dt;
                    drp_Products.DataTextField = "Name";
                    drp_Products.DataValueField = "ProductID";
                    drp_Products.DataBind();

                    // The placeholder has value 0 and sits at index 0, ahead of the real products.
                    ListItem lst = new ListItem("انتخاب محصول", "0");
                    drp_Products.Items.Insert(0, lst);
                }
            }
            catch
            {
            }

        }

        protected void drp_Products_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList Temp = (DropDownList)sender;
            // Choosing the placeholder asks for the files of product 0.
            BindFilesList(Convert.ToInt64(Temp.SelectedValue));
        }

        private void BindFilesList(long ProdID)
        {
            try
            {
                Grid_Files.DataSource = fileClass.GetByProductID(ProdID);
                Grid_Files.DataBind();
            }
            catch
            {
            }
        }

        protected void Grid_Files_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
                e.Row.CssClass = "row";
        }

        protected void Grid_Files_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            Grid_Files.PageIndex = e.NewPageIndex;

            // Uses the drop-down's current value so that paging stays on the selected product.
            BindFilesList(Convert.ToInt64(drp_Products.SelectedValue));
        }
    }
}
