/*
 * Builds a table of input controls at run time, one row per property of the group given by query
 * value "g", and saves their values for the item given by "p". Page_Load keeps both ids in hidden
 * fields on the first request and calls CreateTable on every request. Dynamically added controls
 * must be recreated each time before the click handler runs, so that ASP.NET restores their posted
 * values. Each property's Type picks the control: 1 a dropdown, 2 a multi-line text box, 3 a
 * checkbox. Controls are named "<row index>_Special", so submitDynamicTable finds them again by
 * their position in the same query result.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data;
using System.Data.SqlClient;
using RAD.BLL;
using RAD.BaseClass;
using System.Web.UI.HtmlControls;

namespace RAD.Dalnetra.UC
{
    public partial class addProperty : UnSecureForm
    {

        TProperties classTProperty = new TProperties();
        DataTable dt;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) 
            {

                // Both values must be present; with only one, neither hidden field is set.
                if (Request.QueryString["p"] != null 
                    && Request.QueryString["g"] != null) 
                {
                    HiddenField_GID.Value = Request.QueryString["g"].ToString();
                    HiddenField_PID.Value = Request.QueryString["p"].ToString() ;
                } 
                
            }

            // Runs outside the IsPostBack check because the generated controls exist only if they
            // are rebuilt on each request.
            CreateTable();
        }

        public void CreateTable() 
        {
            // Rows come back for the stored group and the admin language, and their order fixes
            // each control's ID.
            dt = classTProperty.Select_AllbyGiveGroupID(Convert.ToInt32(HiddenField_GID.Value), Convert.ToInt32(CurrentLangAdmin));
            Int32 rowcount = Convert.ToInt32(dt.Rows.Count);

            for (int i = 0; i < rowcount; i++)
            {
                HtmlTableRow tr = new HtmlTableRow();
                HtmlTableCell td  = new HtmlTableCell();
                HtmlTableCell td1 = new HtmlTableCell();
                Label l = new Label();
                l.Text = dt.Rows[i]["Special"].ToString();
               
                // The wide right-aligned cell holds the input control and the narrow left cell
                // holds the property label, added in that order.
                td.Style.Add(HtmlTextWriterStyle.Width, "75%");
                td.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
                td.Style.Add(HtmlTextWriterStyle.BackgroundImage, "url(images/bgg.gif)");

                td1.Style.Add(HtmlTextWriterStyle.Width, "25%"); 
                td1.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
                td1.Style.Add(HtmlTextWriterStyle.Direction, "left");

                #region select
                // A Type other than 1, 2 or 3 produces a row with only its label and no input.
                if (dt.Rows[i]["Type"].ToString() == "1")
                {
                    DropDownList dl = new DropDownList();
                    // int plus string concatenates, so row 2 gets the ID "2_Special".
                    dl.ID = i + "_Special";
                    // Lists the allowed values of this property, showing Value as text and ID as
                    // the item value.
                    dl.DataSource = classTProperty.Get_ValueByGroupID(Convert.ToInt32(dt.Rows[i]["ID"]));
                    dl.DataTextField = "Value";
                    dl.DataValueField = "ID";
                    dl.DataBind();
                    
                    try
                    {
                        // Preselects the value already saved for this item. If nothing is saved or
                        // the id is not in the list, the error is ignored and the first item stays
                        // selected.
                        dl.SelectedValue = classTProperty.Get_DropDownListSelectedPropertyValueID(Convert.ToInt32(dt.Rows[i]["ID"]), Convert.ToInt64(HiddenField_PID.Value));
                    }catch {}

                    td.Controls.Add(dl);
                }
                #endregion
                #region txt
                else if (dt.Rows[i]["Type"].ToString() == "2")
                {
                    TextBox tx = new TextBox();
                    tx.ID = i + "_Special";
                    tx.TextMode = TextBoxMode.MultiLine;
                    try
                    {
                        // Shows the saved text, or leaves the box empty if the lookup fails.
                        tx.Text = classTProperty.Get_DropDownListSelectedValue(Convert.ToInt32(dt.Rows[i]["ID"]), Convert.ToInt64(HiddenField_PID.Value));
                    }
                    catch { }

                    td.Controls.Add(tx);
                }
                #endregion
                #region chk
                else if (dt.Rows[i]["Type"].ToString() == "3")
                {
                    CheckBox ch = new CheckBox();
                    ch.ID = i + "_Special";
                    try
                    {
                        // The saved string is parsed as a bool; submitDynamicTable stores
                        // Checked.ToString(), so "True" and "False" round-trip.
                        ch.Checked = Convert.ToBoolean(classTProperty.Get_DropDownListSelectedValue(Convert.ToInt32(dt.Rows[i]["ID"]), Convert.ToInt64(HiddenField_PID.Value)));
                    }
                    catch { }
                    td.Controls.Add(ch);
                }
                #endregion
                td1.Controls.Add(l); 
                tr.Cells.Add(td);
                tr.Cells.Add(td1); 
                TblProperty.Rows.Add(tr);
            }
        }

        private void submitDynamicTable() 
        {
            try
            {
                Int64 pId = Convert.ToInt64(HiddenField_PID.Value); 
                DataTable dtblocal = new DataTable();
                // The same query as CreateTable must return the same rows in the same order.
                // Otherwise the "<index>_Special" controls are matched to the wrong properties.
                dtblocal = classTProperty.Select_AllbyGiveGroupID(Convert.ToInt32(HiddenField_GID.Value), Convert.ToInt32(CurrentLangAdmin));

                Int32 rowcount = Convert.ToInt32(dtblocal.Rows.Count);
                for (int i = 0; i < rowcount; i++)
                {
                    #region select
                    if (dtblocal.Rows[i]["Type"].ToString() == "1")
                    {
                        DropDownList dl = new DropDownList();
                        dl = (DropDownList)TblProperty.FindControl(i + "_Special");
                        // A dropdown saves both its shown text and its selected value id. Text
                        // boxes and checkboxes pass 0 for that id.
                        classTProperty.Update_Value_NewSp(Convert.ToInt32(dtblocal.Rows[i]["ID"]), dl.SelectedItem.Text, pId, Convert.ToInt32(dl.SelectedValue));
                    }
                    #endregion
                    #region txt
                    else if (dt.Rows[i]["Type"].ToString() == "2")
                    {
                        TextBox tx = new TextBox();
                        tx = (TextBox)TblProperty.FindControl(i + "_Special");
                        classTProperty.Update_Value_NewSp(Convert.ToInt32(dtblocal.Rows[i]["ID"]), tx.Text, pId, 0);
                    }
                    #endregion
                    #region chk
                    else if (dt.Rows[i]["Type"].ToString() == "3")
                    {
                        CheckBox ch = new CheckBox();
                        ch = (CheckBox)TblProperty.FindControl(i + "_Special");
                        classTProperty.Update_Value_NewSp(Convert.ToInt32(dtblocal.Rows[i]["ID"]), ch.Checked.ToString(), pId, 0);

                    }
                    #endregion
                }
                // Shown once after all rows. On an exception its message is shown instead, and
                // rows saved before it stay saved.
                ShowMessage("اطلاعات ثبت شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch (Exception ex) { ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error); }
        }

        protected void btn_Submit_Click(object sender, EventArgs e)
        {
            submitDynamicTable();
        }
    }
}
