/*
 * Exports the products of a chosen menu group to an .xls file and imports an edited .xls back to
 * update product prices and quantities. FillData turns the menu rows into nested XML for the tree;
 * LinkButton_Create_Items_Command reads the checked node through GetGUid, which stores the group's
 * Sel value in HiddenField_Guid, and queries TProduct by it. Btn_Update_Click saves the upload,
 * reads it into a DataTable with GetTable and updates TProduct one row at a time. The export
 * column order ProductID, name, price, quantity is what the import reads by position, so the two
 * must change together.
 */
namespace RAD.Dalnetra.UC
{
    using RAD.BaseClass;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Linq;
    using System.Data.OleDb;
    using MySqlConnector;

    public partial class excelupdate : UnSecureForm
    {
        /// <summary>
        /// Read once per control instance; a missing RadeShopConnectionString entry throws while
        /// the control is constructed.
        /// </summary>
        private string StrConn = ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
        TMenu MenuClass = new TMenu();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    FillData();
                    MultiView1.ActiveViewIndex = 0;
                }
            }
            catch
            { }
        }

        private void FillData()
        {
            try
            {
                DataSet ds = new DataSet();
                ds = MenuClass.GetAllItems(Convert.ToInt32(CurrentLangAdmin));
                ds.DataSetName = "Menus";
                ds.Tables[0].TableName = "Menu";

                // The relation links each menu row's ParentID to its parent's MenuID and, with
                // constraints on, adding it throws when a non-null ParentID has no matching
                // MenuID, sending the catch to view 2.
                DataRelation dr = new DataRelation("ParentChild", ds.Tables["Menu"].Columns["MenuID"],
                    ds.Tables["Menu"].Columns["ParentID"], true);
                // Nested makes GetXml write child menus inside their parent's element, which gives
                // the tree its hierarchy.
                dr.Nested = true;
                ds.Relations.Add(dr);
                xmlDataSource.Data = ds.GetXml();

            }
            catch
            {
                MultiView1.ActiveViewIndex = 2;
            }
        }

        protected void LinkButton_Create_Items_Command(object sender, CommandEventArgs e)
        {
            MySqlConnection cnn = new MySqlConnection(StrConn);
            try
            {
                    // GetGUid also sets HiddenField_Guid as a side effect, and the type lookup
                    // below reads that value.
                    txb_Guid.Text = GetGUid(TreeView1.CheckedNodes);
                    if (txb_Guid.Text == string.Empty)
                    {
                        ShowMessage("هیچ گروهی انتخاب نشده است", MessageType.Warning);
                        return;
                    }
                    // HiddenField_Guid must hold an integer id; any other text throws and ends in
                    // the error message.
                    int GrpType = Convert.ToInt32(MenuClass.GetTypeByID(Convert.ToInt32(HiddenField_Guid.Value)).Rows[0][0]);
                    // Only group type 108 produces a file; every other type gets the warning
                    // below.
                    if (GrpType == 108)
                    {
                        lbl_AddrFile.Text = "";
                        int cnt = 0;
                        string pathaddr = Server.MapPath("~/files/");
                        // Name parts are month, day of year, millisecond and minute, e.g. 3, 75,
                        // 42 and 9 give Xls_375429.xls.
                        string filename = "Xls_" + DateTime.Now.Month.ToString() + DateTime.Now.DayOfYear.ToString() + DateTime.Now.Millisecond.ToString() + DateTime.Now.Minute.ToString() + ".xls";
                        string sqlcmd = "select ProductID as SiteCode,name as ProductName,pprice as Price,currentcount as Qty from TProduct where ";
                        if (cnt == 0)
                        {
                            sqlcmd = sqlcmd + "productguid=@ProductGuid ";
                            cnt++;
                        }
                        if (cnt > 0)
                        {
                            MySqlDataAdapter dad = new MySqlDataAdapter(sqlcmd, cnn);
                            // The group value is passed as a parameter rather than joined into the
                            // SQL text.
                            dad.SelectCommand.Parameters.AddWithValue("@ProductGuid", HiddenField_Guid.Value);
                            DataSet dt = new DataSet();
                            cnn.Open();
                            dad.Fill(dt, "dtest");
                            cnn.Close();
                            ExcelConvertor CreateExl = new ExcelConvertor();
                            CreateExl.Convert(dt.Tables[0], pathaddr, filename);
                            string DownLoadFile = "../files/" + filename;

                            lbl_AddrFile.Text = "جهت دانلود فایل اینجا را کلیک نمائید : <a href='" + DownLoadFile + "' target='_blank'>" + filename + "</a><br/>نام فایل : " + filename;
                            ShowMessage("فایل اکسل با موفقیت ساخته شد", MessageType.FinalAction);
                        }
                        else
                        {
                            ShowMessage("هیچ موردی انتخاب نگردید", MessageType.Warning);
                        }
                    }
                    else
                    {
                        ShowMessage("گروه انتخاب شده از نوع محصول نمی باشد", MessageType.Warning);
                        return;
                    }
            }
            catch { ShowMessage("بروز خطا", MessageType.Error); }
        }

        protected void Btn_Update_Click(object sender, EventArgs e)
        {
            MySqlConnection cnn = new MySqlConnection(StrConn);
            try
            {
                string PathUpLoad = Server.MapPath("~/files/");
                string fname = "Up_" + System.IO.Path.GetFileName(FileUpload1.FileName);
                // Only the .xls extension passes, compared case-insensitively, and the file is
                // saved only after this check.
                if (System.IO.Path.GetExtension(fname).ToLower() != ".xls")
                {
                    ShowMessage("بروز خطا", MessageType.Error);
                    return;
                }
                FileUpload1.SaveAs(PathUpLoad + fname);
                // GetTable returns null on any read failure, and then myTable.Rows throws, ending
                // in the outer error message.
                DataTable myTable = GetTable(fname, PathUpLoad);
                int cntE = 0;
                int cntS = 0;
                int wr = 0;
                while (wr < myTable.Rows.Count)
                {
                    // Each row opens and closes the connection itself and has its own catch, so a
                    // bad row only adds to cntE while earlier and later rows still commit.
                    try
                    {
                        string cmd = "update TProduct set pprice=@Price,currentcount=@Qty where productid=@ProductId";
                        MySqlCommand cmdul = new MySqlCommand(cmd, cnn);
                        // Columns are read by position: 2 is the price, 3 the quantity and 0 the
                        // product id, matching the export query's column order.
                        cmdul.Parameters.AddWithValue("@Price", myTable.Rows[wr][2]);
                        cmdul.Parameters.AddWithValue("@Qty", myTable.Rows[wr][3]);
                        cmdul.Parameters.AddWithValue("@ProductId", myTable.Rows[wr][0]);
                        cnn.Open();
                        cmdul.ExecuteNonQuery();
                        cnn.Close();
                        cntS++;
                    }
                    catch
                    {
                        cntE++;
                        cnn.Close();
                    }
                    wr++;
                }
                ShowMessage("نتیجه عملیات" + "<br/>تعداد خطا : " + cntE.ToString() + " مورد<br/>تعداد موفق : " + cntS.ToString() + " مورد", MessageType.FinalAction);
                MultiView1.ActiveViewIndex = 1;
                
            }
            catch 
            {
                cnn.Close();
                ShowMessage("بروز خطا", MessageType.Error);
            }
        }

        private DataTable GetTable(string fileName, string dirr)
        {
            try
            {
                string path = dirr + fileName;
                NPOI.SS.UserModel.IWorkbook workbook = NPOI.SS.UserModel.WorkbookFactory.Create(path);
                // The sheet name comes from the stored file name, e.g. Up_stock.xls becomes stock;
                // every lowercase x is removed too, so the workbook needs a sheet with exactly
                // that name or GetSheet gives null.
                string FN = fileName.Replace(".xls", "").Replace("Up_", "").Replace("x", "");
                NPOI.SS.UserModel.ISheet sheet = workbook.GetSheet(FN);

                DataTable table = new DataTable();
                DataSet dbs = new DataSet();
                // Row 0 supplies the column names; a duplicate header throws and the method
                // returns null.
                foreach (NPOI.SS.UserModel.ICell cell in sheet.GetRow(0)) table.Columns.Add(cell.ToString());
                // Data rows run from 1 through LastRowNum; a missing cell becomes null, but a
                // missing row throws and the whole table is dropped.
                for (int r = 1; r <= sheet.LastRowNum; r++) table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => sheet.GetRow(r).GetCell(c.Ordinal)?.ToString()).ToArray());
                dbs.Tables.Add(table);
                return dbs.Tables[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected void Lb_View_Upload_Click(object sender, EventArgs e)
        {
            MultiView1.ActiveViewIndex = 2;
        }

        protected void Lb_View_ReceiveFile_Click(object sender, EventArgs e)
        {
            MultiView1.ActiveViewIndex = 0;
        }

        private string GetGUid(TreeNodeCollection NodeCollect)
        {
            try
            {
                string G = "";
                // When several nodes are checked, the last one wins for both the hidden value and
                // the returned text; with none checked an empty string comes back.
                foreach (TreeNode N in NodeCollect)
                {
                    if (N.Checked)
                    {
                        // Stripping the fixed URL prefix leaves only the Sel value.
                        HiddenField_Guid.Value = N.NavigateUrl.Replace("../default.aspx?current=prodmanager&Sel=", "");
                        G = N.Text;
                    }
                }
                return G;
            }
            catch
            {
                return "";
            }
        }      
    }
}
