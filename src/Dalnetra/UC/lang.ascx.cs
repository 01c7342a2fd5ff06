/*
 * Keeps the admin language choice in CurrentLangAdmin in step with a dropdown. On the first load
 * it copies the stored value into the list, or sets both to "0" when none is stored. A change
 * stores the new choice and redirects to the main view.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace RAD.Dalnetra.UC
{
    public partial class lang : RAD.BaseClass.UnSecureForm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    // Null means no language has been stored yet, so the else branch creates one.
                    if (CurrentLangAdmin != null)
                    {
                        Drp_Language.SelectedValue = CurrentLangAdmin;
                    }
                    else
                    {
                        CurrentLangAdmin = Drp_Language.SelectedValue = "0";
                    }
                }
                catch
                {
                    // If assigning the stored value to the dropdown throws, both the list and the
                    // stored choice fall back to "0".
                    CurrentLangAdmin = Drp_Language.SelectedValue = "0";
                }
            }

        }

        protected void Drop_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The choice is stored before the redirect, so it is already in place when
                // default.aspx?current=main loads.
                CurrentLangAdmin = Drp_Language.SelectedValue;
                Response.Redirect("default.aspx?current=main");
            }
            catch
            {
            }
        }
    }
}
