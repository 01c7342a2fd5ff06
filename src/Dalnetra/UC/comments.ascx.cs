/*
 * Lists visitor comments in Grid_Comment, filtered by whether Rb_Readed is checked, and lets an
 * admin delete a comment or mark it read; each action rebinds the grid. Two data-binding handlers
 * adjust each row. One shows the mark-read link only on unread rows, and the other turns a user id
 * into a full name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;

using System.Web.Configuration;

using RAD.BaseClass;
using RAD.BLL;

namespace RAD.Dalnetra.UC
{
    public partial class comments :UnSecureForm
    {
        TComment CommClass = new TComment();
        Account AccClass = new Account();
        DataTable ATable;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)  SetCommGrid();
            }
            catch { }
        }

        private void SetCommGrid()
        {
            try
            {
                // Convert.ToInt32(bool) passes 1 when Rb_Readed is checked and 0 otherwise. Both
                // radio handlers call this method, so toggling either one reloads the grid.
                Grid_Comment.DataSource = CommClass.GetAll_Comments(Convert.ToInt32(Rb_Readed.Checked));
                Grid_Comment.DataBind();
            }
            catch { }
        }

        protected void delcomm(object sender, CommandEventArgs e)
        {
            try
            {
                CommClass.DelById(Convert.ToInt32(e.CommandArgument));
                SetCommGrid();
                ShowMessage("حذف با موفقیت انجام شد", RAD.BaseClass.MessageType.FinalAction);
            }
            catch { }
        }

        protected void SetReadcomm(object sender, CommandEventArgs e)
        {
            try
            {
                CommClass.Update_ReadComments(Convert.ToInt32(e.CommandArgument));
                SetCommGrid();
            }
            catch { }
        }

        protected void Btn_IsRead_DataBinding(object sender, EventArgs e)
        {
            try
            {
                LinkButton link = (LinkButton)sender;
                // Rows whose IsRead is "0" get link text. Other rows get empty text, which leaves
                // nothing visible to click.
                if (DataBinder.Eval(link.NamingContainer, "DataItem.IsRead").ToString() == "0") { link.Text = "ملاحظه شد"; }
                else { link.Text = ""; }
            }
            catch { }
        }

        protected void Rb_UnReaded_CheckedChanged(object sender, EventArgs e)
        {
            SetCommGrid();
        }

        protected void Rb_Readed_CheckedChanged(object sender, EventArgs e)
        {
            SetCommGrid();
        }

        protected void HL_UserID_DataBinding(object sender, EventArgs e)
        {
            HyperLink link = (HyperLink)sender;
            
                // Text longer than ten characters is not treated as an account id; the link shows
                // a fixed label and points to the buy page instead. Shorter text is parsed as an
                // id, so "57" calls GetUserByID(57) and shows the first and last names. If no row
                // is found, the id text stays.
                if (link.Text.Length > 10)
                {
                    link.Text = "کاربر میهمان";
                    link.NavigateUrl="../default.aspx?current=buy#";
                    link.Target = "_Self";
                }
                else
                {
                    ATable = AccClass.GetUserByID(Convert.ToInt32(link.Text));
                    if (ATable.Rows.Count != 0) 
                        link.Text = string.Format("{0} {1}", ATable.Rows[0]["FirstName"].ToString(), ATable.Rows[0]["LastName"].ToString());
                }
        }
    }
}
