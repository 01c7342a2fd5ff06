/*
 * Shows a content page chosen by the route value Sel, together with a form built at run time from
 * property definitions, and mails the filled form. On the first request SetPage checks the page's
 * Permission against the user's role, fills the title, body and meta tags, and stores Sel in
 * HiddenField_GID. On that same request SetSubMenus lists child menu links. CreateTable then adds
 * one row per property to TblProperty on every request, postbacks included. On submit,
 * submitDynamicTable finds those controls by their position-based IDs, copies their values into a
 * new HTML table and passes its markup to Mailer.SendForm.
 */
#region

using System;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;

#endregion

namespace RAD.fa.UC
{
    public class viewform : BaseClass.UnSecureForm
    {
        // Class Variables
        private TPage PageClass = new TPage();
        /// <summary>
        /// Supplies the menu items for the sub-menu link list.
        /// </summary>
        private TMenu MenuClass = new TMenu();
        /// <summary>
        /// Source of the form's property rows and dropdown options, queried by the group ID held in
        /// HiddenField_GID.
        /// </summary>
        private TProperties classTProperty = new TProperties();
        private Mailer cMail = new Mailer();
        /// <summary>
        /// Property rows from the last load; CreateTable and submitDynamicTable each reload it
        /// before use.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Shared by btnSubmitForm and by every validator CreateTable adds, so only that button
        /// triggers validation of the dynamic fields.
        /// </summary>
        public readonly string validationGroup = "submitFrom";

        protected Label lbl_Title;
        protected Label lbl_Content;
        protected HtmlTable TblProperty;
        protected Button btnSubmitForm;
        protected Label lbl_SubMenus;
        /// <summary>
        /// Carries the route Sel value across postbacks; CreateTable and submitDynamicTable read
        /// the group ID from it.
        /// </summary>
        protected HiddenField HiddenField_GID;

        #region " WebForm Events "

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Page text, meta tags and sub-menus are set only once; on postbacks the labels
                // keep their text through view state.
                if (!IsPostBack)
                {
                    SetPage();
                    SetSubMenus();
                    btnSubmitForm.ValidationGroup = validationGroup;
                }
                // Dynamic controls must be recreated on every request, with the same IDs, before
                // ASP.NET can load their posted values. That is why this call sits outside the
                // IsPostBack check, and why the submit handler can read what the user entered.
                CreateTable();
            }
            catch 
            {
            }
        }

        #endregion

        #region " SetFunction "

        /// <summary>
        /// Asks TMenu for items by permission, passing the flag 1, the current role and Sel. Each
        /// row is written as a link to /fa/url/{MenuId} followed by two line breaks. With no rows,
        /// the label keeps the text it already had.
        /// </summary>
        private void SetSubMenus()
        {
            try
            {
                DataTable dt = MenuClass.GetParentItemsByPermission(
                    1, GetCurrentUserRole(), Convert.ToInt32(Page.RouteData.Values["Sel"])).Tables[0];

                if (dt.Rows.Count > 0)
                {
                    lbl_SubMenus.Text = "";

                    for (int Index = 0; Index < dt.Rows.Count; Index++)
                    {
                        lbl_SubMenus.Text += ":: <a href='/fa/url/" + dt.Rows[Index]["MenuId"].ToString() + "'>" +
                                             dt.Rows[Index]["text"].ToString() + "</a><br/><br/>";
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Fills the page from the row for menu Sel in the current language. The role check is a
        /// substring test on the Permission column, so the page is shown when the role text appears
        /// anywhere in it. Otherwise the visitor is redirected to the login route with view and the
        /// ID appended.
        /// </summary>
        private void SetPage()
        {
            try
            {
                // Stored before the page lookup, so CreateTable can still find the group ID even
                // when no page row exists.
                HiddenField_GID.Value = Page.RouteData.Values["Sel"].ToString();

                int id = Convert.ToInt32(Page.RouteData.Values["Sel"]);
                DataTable dtPageByID = PageClass.SelByMenuID(id.ToString(), getLanguageID());

                if (dtPageByID.Rows.Count > 0)
                {
                    if (dtPageByID.Rows[0]["Permission"].ToString().Contains(GetCurrentUserRole()))
                    {
                        lbl_Title.Text = dtPageByID.Rows[0]["PName"].ToString();
                        lbl_Content.Text = dtPageByID.Rows[0]["Body"].ToString();
                        Page.Title = dtPageByID.Rows[0]["Title"].ToString();
                        MetaDateTimeNow();
                        MetaRobots();
                        MetaCustomDescription(dtPageByID.Rows[0]["Description"].ToString());
                        MetaCustomKeywords(dtPageByID.Rows[0]["Keyword"].ToString());
                    }
                    else
                    {
                        Response.Redirect("/fa/vlogin/view/" + id.ToString());
                    }
                }
                else
                {
                    // With no page row for this ID, the title and body are blanked and no redirect
                    // happens.
                    lbl_Content.Text = lbl_Title.Text = "";
                }
            }
            catch 
            {
                // Any failure, including a missing Sel, leaves the body empty.
                lbl_Content.Text = "";
            }
        }

        #endregion


        /// <summary>
        /// jadvale dynamic ro misazim
        /// </summary>
        public void CreateTable()
        {

            // If the hidden value is empty, Convert.ToInt32 throws and Page_Load's empty catch
            // swallows it, so no form is built.
            dt = classTProperty.Select_AllbyGiveGroupID(Convert.ToInt32(HiddenField_GID.Value),getLanguageID());
            Int32 Rows = dt.Rows.Count;

            // With no properties there is nothing to submit, so the button is hidden.
            if (Rows == 0)
                btnSubmitForm.Visible = false;
            else
            {                
                const string width = "60%";
                const string widthS = "40%";
                const string backgroundColor = "#ebebeb"; // khakestari
                const string backgroundColorS = "#cbcbcb"; // khakestari                
                const string height = "30px";

                // Each property row i becomes one table row: the caption from Special goes in the
                // 40% cell and the input in the 60% cell, and the caption cell is added first.
                for (int i = 0; i < Rows; i++)
                {
                    HtmlTableRow r = new HtmlTableRow();
                    HtmlTableCell c1 = new HtmlTableCell();
                    HtmlTableCell c2 = new HtmlTableCell();
                    c1.Style.Add(HtmlTextWriterStyle.Width, width);
                    c1.Style.Add(HtmlTextWriterStyle.Height, height);
                    c1.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
                    c1.Style.Add(HtmlTextWriterStyle.Direction, "rtl");
                    c1.Style.Add(HtmlTextWriterStyle.BackgroundColor, backgroundColor);

                    Label L = new Label();
                    L.Text = dt.Rows[i]["Special"].ToString();

                    c2.Style.Add(HtmlTextWriterStyle.Width, widthS);
                    c2.Style.Add(HtmlTextWriterStyle.Height, height);
                    c2.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
                    c2.Style.Add(HtmlTextWriterStyle.Direction, "rtl");
                    c2.Style.Add(HtmlTextWriterStyle.BackgroundColor, backgroundColorS);

                    // Type is compared as text: 1 is a dropdown, 2 a multi-line text box, 4 a
                    // single-line text box and 3 a check box; any other code gives a row with only
                    // a caption.
                    if (dt.Rows[i]["Type"].ToString() == "1") // DropDown
                    {
                        DropDownList d = new DropDownList();
                        // IDs depend only on the row position; for example, the third property
                        // gets 2_Special. submitDynamicTable relies on the same query returning
                        // the rows in the same order to find each control again.
                        d.ID = i + "_Special";
                        // Options are loaded by the property's own ID; each option shows Value and
                        // posts its ID.
                        d.DataSource = classTProperty.Get_ValueByGroupID(Convert.ToInt32(dt.Rows[i]["ID"]));
                        d.DataTextField = "Value";
                        d.DataValueField = "ID";
                        d.DataBind();
                        c1.Controls.Add(d);
                    }
                    else if (dt.Rows[i]["Type"].ToString() == "2" || dt.Rows[i]["Type"].ToString() == "4")   // Multi line textbox - Single Line textbox
                    {
                        TextBox t = new TextBox();
                        t.ID = i + "_Special";

                        if (dt.Rows[i]["Type"].ToString() == "2")                                                    //textbox
                            t.TextMode = TextBoxMode.MultiLine;
                        else
                            t.TextMode = TextBoxMode.SingleLine;

                        c1.Controls.Add(t);

                        // Validator is compared with the string True, which is what a boolean
                        // column gives from ToString; only text boxes get a required-field check,
                        // in the shared validation group.
                        if (dt.Rows[i]["Validator"].ToString() == "True")
                        {
                            RequiredFieldValidator vd = new RequiredFieldValidator();
                            vd.ValidationGroup = validationGroup;
                            vd.ControlToValidate = t.ID;
                            vd.ErrorMessage = "فیلد الزامی است";
                            vd.Display = ValidatorDisplay.Dynamic;
                            c1.Controls.Add(vd);
                        }
                    }
                    else if (dt.Rows[i]["Type"].ToString() == "3")                                                   // 'checkbox
                    {
                        CheckBox C = new CheckBox();
                        C.ID = i + "_Special";
                        c1.Controls.Add(C);
                    }

                    c2.Controls.Add(L);
                    r.Cells.Add(c2);
                    r.Cells.Add(c1);
                    TblProperty.Rows.Add(r);
                }
            }
        }

        /// <summary>
        /// Rebuilds the form as a read-only HTML table that is never added to the page, holding
        /// each caption and the value the user entered. It returns whatever Mailer.SendForm reports
        /// for the rendered markup.
        /// </summary>
        private bool submitDynamicTable()
        {
            HtmlTable h = new HtmlTable();
            h.Attributes.Add("border", "1");
            h.Attributes.Add("cellpadding", "1");
            h.Attributes.Add("cellspacing", "1");
            h.Attributes.Add("dir", "rtl");
            h.Attributes.Add("width", "600");
            h.Attributes.Add("style", "font-family:Tahoma;font-size:10pt;");
            dt = classTProperty.Select_AllbyGiveGroupID(Convert.ToInt32(HiddenField_GID.Value),getLanguageID());
            Int32 Rows = dt.Rows.Count;

            for (var i = 0; i < Rows; i++)
            {
                HtmlTableRow r = new HtmlTableRow();
                HtmlTableCell c1 = new HtmlTableCell();
                HtmlTableCell c2 = new HtmlTableCell();

                c1.Style.Add(HtmlTextWriterStyle.Width, "60%");
                c1.Style.Add(HtmlTextWriterStyle.Height, "30px");
                c1.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
                c1.Style.Add(HtmlTextWriterStyle.Direction, "rtl");
                c1.Style.Add(HtmlTextWriterStyle.BackgroundColor, "#ebebeb");

                //Laebl : title of Field
                Label L = new Label();
                L.Text = dt.Rows[i]["Special"].ToString();

                c2.Style.Add(HtmlTextWriterStyle.Width, "40%");
                c2.Style.Add(HtmlTextWriterStyle.Height, "30px");
                c2.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
                c2.Style.Add(HtmlTextWriterStyle.Direction, "rtl");
                c2.Style.Add(HtmlTextWriterStyle.BackgroundColor, "#cbcbcb");

                if (dt.Rows[i]["Type"].ToString() == "1") // DropDown
                {
                    // get dropdown
                    DropDownList d = new DropDownList();
                    // A dropdown row contributes the visible text of the selected option, not its
                    // ID.
                    d = (DropDownList) TblProperty.FindControl(i + "_Special");

                    Label l = new Label();
                    l.Text = d.SelectedItem.Text;
                    c1.Controls.Add(l);
                }

                else if (dt.Rows[i]["Type"].ToString() == "2" || dt.Rows[i]["Type"].ToString() == "4") // Multi line textbox
                {
                    // get textbox
                    TextBox T = new TextBox();
                    T = (TextBox) TblProperty.FindControl(i + "_Special");

                    Label l = new Label();
                    // Typed text is HTML-encoded so it shows as text in the mailed markup; for
                    // example, <b> arrives as &lt;b&gt;.
                    l.Text = System.Web.HttpUtility.HtmlEncode(T.Text);
                    c1.Controls.Add(l);
                }
                else if (dt.Rows[i]["Type"].ToString() == "3") // 'checkbox
                {
                    // get checkbox
                    CheckBox C = new CheckBox();
                    C = (CheckBox) TblProperty.FindControl(i + "_Special");

                    Label l = new Label();
                    // A check box becomes one of two fixed Persian words, depending on whether it
                    // is checked.
                    l.Text = C.Checked ? "بلی" : "خیر";
                    c1.Controls.Add(l);
                }


                c2.Controls.Add(L);
                r.Cells.Add(c2);
                r.Cells.Add(c1);
                h.Rows.Add(r);
            }

            // The table is rendered to a string through an HtmlTextWriter, giving plain HTML
            // markup for the mail body.
            var sb = new StringBuilder();
            var sw = new StringWriter(sb);
            var htmlTw = new HtmlTextWriter(sw);
            h.RenderControl(htmlTw);

            return cMail.SendForm(sb.ToString());
        }

        /// <summary>
        /// Sends the form. On success the button is disabled, and because Enabled is kept in view
        /// state it stays off on later postbacks of this page.
        /// </summary>
        protected void btnSubmitForm_Click(object sender, EventArgs e)
        {
            if (submitDynamicTable() == true)
            {
                ShowMessage("با تشکر، اطلاعات با موفقیت ارسال شد", BaseClass.MessageType.FinalAction);
                btnSubmitForm.Enabled = false;
            }
            else
            {
                ShowMessage("خطا در ارسال اطلاعات، لطفا مجددا سعی نمایید", BaseClass.MessageType.FinalAction);
            }
        }

    }
}
