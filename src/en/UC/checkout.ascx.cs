using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RAD.BaseClass;

namespace RAD.en.UC
{
    public partial class checkout : UnSecureForm
    {
        /// <summary>
        /// Shared data-access helpers, created once per control instance and reused by all handlers
        /// on the same request.
        /// </summary>
        private Product ProdClass = new Product();
        private Card CardClass = new Card();
        private TCatg CatgClass = new TCatg();
        private SettEshop SettClass = new SettEshop();
        private TDelivery delivClass = new TDelivery();
        private Account AccClass = new Account();
        private FishPaid FishClass = new FishPaid();
        private ClsDate CDate = new ClsDate();
        private TRecInfo RecInfoClass = new TRecInfo();
        private Company CompClass = new Company();

        /// <summary>
        /// Scratch table that bindUserInfo, bindRBDelTypes and bindDeliTypeDetails each overwrite,
        /// so no caller may rely on its contents after calling another of them.
        /// </summary>
        DataTable DTable;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    SetMetaData();
                    #region login
                    // A visitor who is not logged in is sent to the login page only when the
                    // FastBuy setting is on. A missing or unreadable setting counts as off.
                    if (checkFastBuy() && !isLoginbool())
                        Response.Redirect("/en/vlogin/4");

                    // Order matters: bindRBDelTypes fills the delivery dropdown and sets its
                    // visibility, which bindCardGrid reads when it adds the delivery price to the
                    // total.
                    bindRBDelTypes();
                    bindUserInfo();
                    bindCardGrid();
                    SetMPView();
                    
                    #endregion login

                    
                }
            }
            catch
            {
                // Any failure while building the page falls back to view 1, the same view shown
                // for an empty cart.
                ShowMessage("بروز خطا",MessageType.Warning);
                MultiView2.ActiveViewIndex = 1;
            }
        }

        private void SetMetaData()
        {
            try
            {
                DataTable dt = CompClass.Get_Items(getLanguageID());
                // Meta tags are written only when a company row exists for the language. Any
                // failure is ignored so the page still renders without them.
                if (dt.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = dt.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(dt.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(dt.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// ست کردن نوع های پرداخت
        /// </summary>
        private void SetMPView()
        {
            try
            {
                DataTable dt = SettClass.Get_Items(getLanguageID());
                // The counter makes the first enabled method, checked in the order Fish, Cash,
                // Online, the default selection. Only the text "0" disables a method; any other
                // value, including empty, enables it.
                int check = 0;
                #region FishBuy
                if (dt.Rows[0]["FishBuy"].ToString() == "0")
                    Rb_Fish.Visible = false;
                else
                {
                    Rb_Fish.Visible = true;
                    if (check == 0)
                    {
                        Rb_Fish.Checked = true;
                        check++;
                    }
                }
                #endregion

                #region CashBuy
                if (dt.Rows[0]["CashBuy"].ToString() == "0")
                    Rb_After.Visible = false;
                else
                {
                    Rb_After.Visible = true;
                    if (check == 0)
                    {
                        Rb_After.Checked = true;
                        check++;
                    }
                }
                #endregion

                #region OnlineBuy
                if (dt.Rows[0]["OnlineBuy"].ToString() == "0")
                    Rb_Online.Visible = false;
                else
                {
                    Rb_Online.Visible = true;
                    if (check == 0)
                    {
                        Rb_Online.Checked = true;
                        check++;
                    }
                }
                #endregion

                // View indices are 0 for After, 1 for Fish and 2 for Online. The CheckedChanged
                // handlers use the same mapping.
                if (Rb_After.Checked)
                    MultiView1.ActiveViewIndex = 0;
                else if (Rb_Fish.Checked)
                    MultiView1.ActiveViewIndex = 1;
                else if (Rb_Online.Checked)
                    MultiView1.ActiveViewIndex = 2;

                // View 3 means no payment method is offered. A missing settings row also lands
                // here through the catch.
                if (dt.Rows[0]["CashBuy"].ToString() == "0" && dt.Rows[0]["FishBuy"].ToString() == "0" && dt.Rows[0]["OnlineBuy"].ToString() == "0")
                    MultiView1.ActiveViewIndex = 3;
            }
            catch
            {
                MultiView1.ActiveViewIndex = 3;
            }
        }

        private bool checkFastBuy()
        {
            try
            {
                DataTable dt = SettClass.Get_Items(getLanguageID());
                // A value that cannot convert to bool, or a missing row, returns false.
                return Convert.ToBoolean(dt.Rows[0]["FastBuy"]);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// ثبت مشخصات گیرنده
        /// </summary>
        private void bindUserInfo()
        {
            try
            {
                // Prefills the recipient fields from the account. If no user is found or the ID
                // does not parse, the fields stay as they are.
                DTable = AccClass.GetUserByID(Convert.ToInt32(CurrentUserID), getLanguageID());
                Txb_BAddr.Text = DTable.Rows[0]["Address"].ToString();
                txb_BName.Text = DTable.Rows[0]["FirstName"].ToString() + ' ' + DTable.Rows[0]["LastName"].ToString();
                Txb_BTel.Text = DTable.Rows[0]["HomeTel"].ToString();
                Txb_BeMail.Text = DTable.Rows[0]["eMail"].ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// بایند کردن انواع روش های حمل و نقل
        /// </summary>
        private void bindRBDelTypes()
        {
            try
            {
                RB_delivType.Items.Clear();
                // Each item is added with text only, so its value equals its text. That text is
                // later passed as the name to GetDeliveryTypes_ByName.
                DTable = CatgClass.GetAllCategories(getLanguageID(), 200);
                int status = 0;
                for (int i = 0; i < DTable.Rows.Count; i++)
                {
                    RB_delivType.Items.Add(DTable.Rows[i]["CategoryName"].ToString());
                    // If several rows have Status "1", the last one becomes the default. If none
                    // does, the first row is selected.
                    if (DTable.Rows[i]["Status"].ToString() == "1")
                    {
                        status = i;
                    }

                }
                lbl_DelivPrice.Text = CDate.ChangeStringToMoneyFa("0");
                try
                {
                    // An empty category list makes this index throw, and the details dropdown is
                    // hidden instead.
                    RB_delivType.Items[status].Selected = true;
                    bindDeliTypeDetails(RB_delivType.SelectedValue);
                }
                catch
                {
                    DRP_DelivDetails.Visible = false;
                }

            }
            catch
            {
                DRP_DelivDetails.Visible = false;
                lbl_DelivPrice.Text = CDate.ChangeStringToMoneyFa("0");
            }
        }

        /// <summary>
        /// بایند کردن روش های ارسال
        /// </summary>
        private void bindDeliTypeDetails(string p)
        {
            try
            {
                DTable = delivClass.GetDeliveryTypes_ByName(getLanguageID(), p);
                DRP_DelivDetails.Items.Clear();
                ListItem item;
                for (int i = 0; i < DTable.Rows.Count; i++)
                {
                    // Option text shows the address and the formatted price. Option value is the
                    // raw DeliveryPrice, which bindCardGrid and SetRecInfo parse as a long.
                    item = new ListItem(string.Format("{0} - {1} ریال", DTable.Rows[i]["DeliveryAddress"].ToString(), CDate.ChangeStringToMoneyFa(DTable.Rows[i]["DeliveryPrice"].ToString())), DTable.Rows[i]["DeliveryPrice"].ToString());
                    DRP_DelivDetails.Items.Add(item);
                }
                // The placeholder at index 0 has value "0", so an unselected delivery adds nothing
                // to the total. DRP_DelivDetails_SelectedIndexChanged relies on it to map
                // SelectedIndex - 1 back to a table row.
                item = new ListItem("-- انتخاب --", "0");
                DRP_DelivDetails.Items.Insert(0, item);
                lbl_DelivPrice.Text = CDate.ChangeStringToMoneyFa("0");
                // When only the placeholder is present, the dropdown is hidden, and
                // CheckDRP_DelivDetails then lets payment go ahead.
                if (DRP_DelivDetails.Items.Count == 1)
                    DRP_DelivDetails.Visible = false;
                else
                    DRP_DelivDetails.Visible = true;

                // Rebinds the cart so the total reflects the newly selected delivery type.
                bindCardGrid();
            }
            catch
            {
                DRP_DelivDetails.Visible = false;
            }
        }

        private void bindCardGrid()
        {
            try
            {
                DataTable dt = CardClass.Get_CardUserItems(GetCurrentUserID(), getLanguageID());
                Grid_Card.DataSource = dt;
                Grid_Card.DataBind();
                if (dt.Rows.Count > 0)
                {
                    // The order GID is taken from the first cart row, so all rows of the current
                    // user are expected to share one order.
                    lbl_OrderNo.Text = lbl_HidOrderGID.Text = dt.Rows[0]["OrderGID"].ToString();
                    #region محاسبه قیمت کل
                    long tPrice = 0;
                    long ptax = 0;
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        ptax = Convert.ToInt32(dt.Rows[j]["PTax"]);
                        //قیمت قابل پرداخت
                        ptax = (Convert.ToInt64(((Convert.ToInt32(dt.Rows[j]["Qty"]) * Convert.ToInt64(dt.Rows[j]["PPrice"]))) * ptax)) / 100;
                        // A zero or negative tax amount is not added, so the line then counts at
                        // its untaxed value.
                        if (ptax > 0)
                            tPrice += (Convert.ToInt32(dt.Rows[j]["Qty"]) * Convert.ToInt64(dt.Rows[j]["PPrice"])) + ptax;
                        else
                            tPrice += Convert.ToInt32(dt.Rows[j]["Qty"]) * Convert.ToInt64(dt.Rows[j]["PPrice"]);

                    }
                    // The delivery price is added only when the dropdown is visible. The
                    // placeholder contributes 0.
                    if (DRP_DelivDetails.Visible)
                        tPrice += Convert.ToInt64(DRP_DelivDetails.SelectedValue);

                    lbl_TotalCardPrice.Text = CDate.ChangeStringToMoneyFa(tPrice.ToString());
                    #endregion محاسبه قیمت کل

                    MultiView2.ActiveViewIndex = 0;
                }
                else
                    MultiView2.ActiveViewIndex = 1;
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Warning);
                MultiView2.ActiveViewIndex = 1;
            }
        }

        /// <summary>
        /// حذف محصول انتخاب شده از سبد خرید
        /// </summary>
        protected void DeleteFromTCard(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandArgument carries the cart row ID. On any failure the grid is not rebound.
                long cardId = Convert.ToInt64(e.CommandArgument);
                CardClass.Delete_ByCardID(cardId);

                bindCardGrid();
            }
            catch
            {

            }
        }

        protected void Label1_DataBinding(object sender, EventArgs e)
        {
            Label lbl_PPrice = (Label)sender;
            if (lbl_PPrice.Text == "") { lbl_PPrice.PreRender += Label1_DataBinding; return; } // Mono raises this before the Text binding
            // Bound text is expected as "qty;price;tax". Example: "2;50000;9" gives 100,000 +
            // 9,000 = 109,000 before formatting.
            string[] str = lbl_PPrice.Text.Split(';');
            int qty = Convert.ToInt32(str[0]);
            long priceItem = Convert.ToInt64(str[1]);
            int ptax = Convert.ToInt32(str[2]);
            long total = Convert.ToInt64(qty * priceItem);
            lbl_PPrice.Text = CDate.ChangeStringToMoneyFa((total + ((total * ptax) / 100)).ToString());
        }

        protected void RB_delivType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bindDeliTypeDetails(RB_delivType.SelectedValue);
        }

        protected void DRP_DelivDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_Msg0.Text = "";
            try
            {
                lbl_DelivPrice.Text = CDate.ChangeStringToMoneyFa("0");
                // Index 0 is the placeholder. For it, the price label stays at zero and no
                // description is looked up.
                if (DRP_DelivDetails.SelectedIndex != 0)
                {
                    // Re-queries the delivery types and indexes by SelectedIndex - 1. This assumes
                    // the query returns the same rows in the same order as when the list was
                    // bound.
                    lbl_Description.Text = delivClass.GetDeliveryTypes_ByName(getLanguageID(), RB_delivType.SelectedValue).Rows[DRP_DelivDetails.SelectedIndex - 1]["Description"].ToString();
                    lbl_DelivPrice.Text = CDate.ChangeStringToMoneyFa(DRP_DelivDetails.SelectedValue);
                }
                bindCardGrid();
            }
            catch
            {
                lbl_Msg0.Text = "بروز خطا";
            }
        }

        protected void ImgBtn_PayOnline_Click(object sender, ImageClickEventArgs e)
        {
            lbl_Msg.Text = "";
            if (txb_BName.Text == string.Empty || Txb_BTel.Text == string.Empty || Txb_BeMail.Text == string.Empty || Txb_BAddr.Text == string.Empty)
            {
                lbl_Msg.Text = "لطفا اطلاعات گیرنده را تکمیل نمائید";
                return;
            }
            // This path only records recipient info and stores the formatted total text under
            // "MyTPrice". It does not change the order status or redirect.
            if (CheckDRP_DelivDetails())
            {
                SetRecInfo();
                Session["MyTPrice"] = lbl_TotalCardPrice.Text;
            }
            else
            {
                lbl_Msg.Text = "لطفا یکی از موارد نحوه ارسال را انتخاب نمایید";
                ShowMessage("لطفا یکی از موارد نحوه ارسال را انتخاب نمایید", MessageType.Warning);
                DRP_DelivDetails.Focus();
            }
        }

        protected void ImgBtn_PayAfter_Click(object sender, ImageClickEventArgs e)
        {
            lbl_Msg.Text = "";
            if (txb_BName.Text == string.Empty || Txb_BTel.Text == string.Empty || Txb_BeMail.Text == string.Empty || Txb_BAddr.Text == string.Empty)
            {
                lbl_Msg.Text = "لطفا اطلاعات گیرنده را تکمیل نمائید";
            }
            else
            {
                try
                {
                    if (CheckDRP_DelivDetails())
                    {
                        // If recipient info cannot be saved, the order status is left unchanged.
                        if (!SetRecInfo()) return;
                        ClsDate dt = new ClsDate();
                        string TodayJalali = dt.GetPersianDate();

                        // Status code 2 is passed here; the Fish path passes 3.
                        CardClass.Update_AfterFishSubmit(GetCurrentUserID(), lbl_HidOrderGID.Text, getLanguageID(), 2);

                        try
                        {
                            // Mail failures are swallowed so a completed order still redirects.
                            SendMail(lbl_HidOrderGID.Text, Txb_BeMail.Text, lbl_TotalCardPrice.Text);
                        }
                        catch
                        {
                        }

                        // Cleared before the redirect so the next visit starts with no order GID
                        // in session.
                        Session["OrderGuID"] = null;
                        Response.Redirect("/en/success/" + lbl_HidOrderGID.Text + "/do");
                    }
                    else
                    {
                        lbl_Msg.Text = "لطفا یکی از موارد نحوه ارسال را انتخاب نمایید";
                        ShowMessage("لطفا یکی از موارد نحوه ارسال را انتخاب نمایید", MessageType.Warning);
                        DRP_DelivDetails.Focus();
                    }
                }
                catch (Exception Ex)
                {
                    ShowMessage(Ex.Message, MessageType.Error);
                }

            }
        }

        private bool CheckDRP_DelivDetails()
        {
            try
            {
                bool res = true;
                // Fails only when the list is shown, has real options, and the placeholder is
                // still selected. Errors count as a pass.
                if (DRP_DelivDetails.Visible && DRP_DelivDetails.Items.Count > 1 && DRP_DelivDetails.SelectedIndex == 0)
                    res = false;
                return res;
            }
            catch
            {
                return true;
            }
        }

        protected void ImgBtn_FishPaid_Click(object sender, ImageClickEventArgs e)
        {
            lbl_Msg.Text = "";
            if (txb_BName.Text == string.Empty || Txb_BTel.Text == string.Empty || Txb_BeMail.Text == string.Empty || Txb_BAddr.Text == string.Empty)
            {
                lbl_Msg.Text = "لطفا اطلاعات گیرنده را تکمیل نمائید";
            }
            else
            {
                try
                {
                    if (CheckDRP_DelivDetails())
                    {
                        if (!SetRecInfo()) return;
                        ClsDate dt = new ClsDate();
                        string TodayJalali = dt.GetPersianDate();
                        // The Fish record is stored before the cart status is updated, so a
                        // failure here leaves the status unchanged.
                        FishClass.InsertNewFishPaid(GetCurrentUserID(), lbl_HidOrderGID.Text, txb_BankName.Text, null, txb_BranchName.Text,
                            txb_FishNo.Text, txb_PersonName.Text, null, DateTime.Now, TodayJalali, 0, 0, 0, getLanguageID(), txb_DescFish.Text);

                        CardClass.Update_AfterFishSubmit(GetCurrentUserID(), lbl_HidOrderGID.Text, getLanguageID(), 3);

                        try
                        {
                            SendMail(lbl_HidOrderGID.Text, Txb_BeMail.Text, lbl_TotalCardPrice.Text);
                        }
                        catch
                        {

                        }
                        Session["OrderGuID"] = null;
                        Response.Redirect("/en/success/" + lbl_HidOrderGID.Text + "/buyers");
                    }
                    else
                    {
                        lbl_Msg.Text = "لطفا یکی از موارد نحوه ارسال را انتخاب نمایید";
                        ShowMessage("لطفا یکی از موارد نحوه ارسال را انتخاب نمایید", MessageType.Warning);
                        DRP_DelivDetails.Focus();
                    }
                }
                catch
                {
                    lbl_Msg.Text = "بروز خطا";
                }
            }
        }
        private bool SetRecInfo()
        {
            try
            {
                string OrderGuID = lbl_HidOrderGID.Text;
                string DeliveryInfo = "";
                try
                {
                    if (DRP_DelivDetails.SelectedIndex != 0)
                        DeliveryInfo = RB_delivType.SelectedItem.Text + ';' + DRP_DelivDetails.SelectedItem.Text;
                    else
                        DeliveryInfo = RB_delivType.SelectedItem.Text + "; ";
                }
                catch
                { }
                string BuyerMail = Txb_BeMail.Text.Trim();
                string BuyerTel = Txb_BTel.Text.Trim();
                // Line breaks are turned into <br /> so the stored address displays as HTML.
                string BuyerAddress = Txb_BAddr.Text.Trim().Replace("\r\n", "<br />");
                string BuyerName = txb_BName.Text.Trim();

                long DelPrice = 0;
                try
                {
                    // The placeholder value "0" and any unparsable value both give a delivery
                    // price of 0.
                    DelPrice = Convert.ToInt64(DRP_DelivDetails.SelectedItem.Value);
                }
                catch
                {
                    DelPrice = 0;
                }

                RecInfoClass.InsertNew(OrderGuID, DeliveryInfo, BuyerMail, BuyerTel, BuyerAddress, getLanguageID(), BuyerName, DelPrice);
                return true;
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
                // Callers return on false and skip the status update.
                return false;
            }
        }

        protected void ImageBtn_QTYUpdate_Click(object sender, ImageClickEventArgs e)
        {
            lbl_Msg0.Text = "";
            try
            {
                foreach (GridViewRow row in Grid_Card.Rows)
                {
                    // A non-numeric quantity throws and stops the loop. Rows handled before it are
                    // already saved.
                    int Qty = Convert.ToInt32(((TextBox)row.Cells[3].FindControl("Txb_Qty")).Text);
                    long CardID = Convert.ToInt64(((HiddenField)row.Cells[3].FindControl("HF_CardID")).Value);
                    long PrdID = Convert.ToInt64(((HiddenField)row.Cells[3].FindControl("HF_ProductID")).Value);
                    DataRow productDr = ProdClass.Get_ProductByID(PrdID, getLanguageID()).Rows[0];
                    // Stock is checked only when CheckCount is "1". A row over stock is skipped
                    // with a warning while the other rows are still saved.
                    if (productDr["CheckCount"].ToString() == "1" && Qty > Convert.ToInt32(productDr["CurrentCount"]))
                    {
                        ShowMessage("بیشتر از موجودی کالا انتخاب شده است", MessageType.Warning);
                        lbl_Msg0.Text = "بیشتر از موجودی کالا انتخاب شده است";
                    }
                    else
                    {

                        CardClass.Update_QtyInCheckOut(CardID, Qty);
                        ShowMessage("تغییرات با موفقیت انجام گردید", MessageType.FinalAction);
                        bindCardGrid();
                        ShowMsgBox("تغییرات با موفقیت انجام گردید");
                        lbl_Msg0.Text = "تغییرات با موفقیت انجام گردید";
                    }
                }
            }
            catch
            {
                lbl_Msg0.Text = "خطا در انجام عملیات";
                ShowMessage("خطا در انجام عملیات", MessageType.Error);
            }
        }

        /// <summary>
        /// ارسال می ال به ادمین
        /// </summary>
        public void SendMail(string orderId, string OrderEmail, string TotalPrice)
        {
            Mailer MailMessage = new Mailer();
            // These lookups sit outside the try blocks, so their failures reach the caller.
            DataTable EshopSett = SettClass.Get_Items(getLanguageID());
            Company CompInfoClass = new Company();
            DataTable CompInfo = CompInfoClass.Get_Items(getLanguageID());
            try
            {

                // The admin alert and the customer mail are sent independently, so one failing
                // does not stop the other.
                string toMail = CompInfo.Rows[0]["Email"].ToString();
                MailMessage.SendOrderAlert_Pend(orderId, toMail, OrderEmail, "سفارش جدید از طرف سایت", getLanguageID(), TotalPrice);
            }
            catch
            { }
            try
            {
                // The customer copy is sent only when SendMailBuy is true, with the configured
                // text as the message.
                if (Convert.ToBoolean(EshopSett.Rows[0]["SendMailBuy"]))
                {
                    string MessageToUser = EshopSett.Rows[0]["SendMailBuyText"].ToString();
                    MailMessage.SendOrderAlert_Pend(orderId, OrderEmail, OrderEmail, MessageToUser, getLanguageID(), TotalPrice);
                }
            }
            catch
            { }
        }

        public void ShowMsgBox(string Message)
        {
            try
            {
                string strScript = "<script language='JavaScript'>alert('" + Message + "')</script>";
                Page.RegisterStartupScript("PopUp", strScript);
            }
            catch
            {

            }
        }
        protected void Rb_After_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {

            }
        }

        protected void Rb_Fish_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {

            }
        }

        protected void Rb_Online_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MultiView1.ActiveViewIndex = 2;
            }
            catch
            {

            }
        }
    }
} 
