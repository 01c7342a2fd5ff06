using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RAD.fa.UC
{
    public partial class checkout : RAD.BaseClass.UnSecureForm
    {
        /// <summary>
        /// Checkout page for the current user's card. MultiView2 uses view 0 for the card and view
        /// 1 for empty or error. MultiView1 uses views 0, 1 and 2 for pay-after, slip and online,
        /// and view 3 when no method is enabled.
        /// </summary>
        private Product ProdClass = new Product();
        private Card CardClass = new Card();
        private TCatg CatgClass = new TCatg();
        private SettEshop SettClass = new SettEshop();
        private TDelivery delivClass = new TDelivery();
        private Account AccClass = new Account();
        private FishPaid FishClass = new FishPaid();
        private DataTable DTable;
        private ClsDate CDate = new ClsDate();
        private TRecInfo RecInfoClass = new TRecInfo();
        private Company CompClass = new Company();
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    SetMetaData();
                    // When the FastBuy setting is on, a login is required. Redirect ends the
                    // response, so nothing below runs for anonymous users.
                    if (checkFastBuy() && !isLoginbool())
                        Response.Redirect("/fa/vlogin/4");
                    // Delivery types bind first, because their details bind the card grid. Only
                    // then is the delivery dropdown's visibility known for the total.
                    bindRBDelTypes();
                    bindUserInfo();
                    bindCardGrid();
                    SetMPView();
                }
            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Warning);
                MultiView2.ActiveViewIndex = 1;
            }
        }
        private void SetMetaData()
        {
            try
            {
                DataTable DTable2 = CompClass.Get_Items(getLanguageID());
                if (DTable2.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    this.Page.Title = DTable2.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(DTable2.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(DTable2.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            {
            }
        }
        private void SetMPView()
        {
            try
            {
                DataTable DTable = SettClass.Get_Items(getLanguageID());
                int TotalM = 0;
                // A setting value of "0" hides a method. The first enabled one, in the order slip,
                // pay-after, online, is checked. TotalM ensures only one is checked.
                if (DTable.Rows[0]["FishBuy"].ToString() == "0")
                    Rb_Fish.Visible = false;
                else
                {
                    Rb_Fish.Visible = true;
                    if (TotalM == 0)
                    {
                        Rb_Fish.Checked = true;
                        TotalM++;
                    }
                }
                if (DTable.Rows[0]["CashBuy"].ToString() == "0")
                    Rb_After.Visible = false;
                else
                {
                    Rb_After.Visible = true;
                    if (TotalM == 0)
                    {
                        Rb_After.Checked = true;
                        TotalM++;
                    }
                }
                if (DTable.Rows[0]["OnlineBuy"].ToString() == "0")
                    Rb_Online.Visible = false;
                else
                {
                    Rb_Online.Visible = true;
                    if (TotalM == 0)
                    {
                        Rb_Online.Checked = true;
                        TotalM++;
                    }
                }

                if (Rb_After.Checked) MultiView1.ActiveViewIndex = 0;
                else if (Rb_Fish.Checked) MultiView1.ActiveViewIndex = 1;
                else if (Rb_Online.Checked) MultiView1.ActiveViewIndex = 2;

                // With all three methods disabled, view 3 replaces whatever view was chosen above.
                if (DTable.Rows[0]["CashBuy"].ToString() == "0" && DTable.Rows[0]["FishBuy"].ToString() == "0" && DTable.Rows[0]["OnlineBuy"].ToString() == "0")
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
                DataTable dtb = SettClass.Get_Items(getLanguageID());
                return Convert.ToBoolean(dtb.Rows[0]["FastBuy"]);
            }
            catch
            {
                // Any failure to read the setting counts as FastBuy off, so no login is forced.
                return false;
            }
        }
        private void bindUserInfo()
        {
            try
            {
                DTable = AccClass.GetUserByID(Convert.ToInt32(CurrentUserID), getLanguageID());
                Txb_BAddr.Text = DTable.Rows[0]["Address"].ToString();
                txb_BName.Text = DTable.Rows[0]["FirstName"].ToString() + " " + DTable.Rows[0]["LastName"].ToString();
                Txb_BTel.Text = DTable.Rows[0]["HomeTel"].ToString();
                Txb_BeMail.Text = DTable.Rows[0]["eMail"].ToString();
            }
            catch
            {
            }
        }
        private void bindRBDelTypes()
        {
            try
            {
                RB_delivType.Items.Clear();
                DTable = CatgClass.GetAllCategories(getLanguageID(), 200);
                // The last category with Status "1" becomes the default. Without one, index 0 is
                // used. An empty list makes Items[0] throw, and the details dropdown is hidden.
                int defaultIndex = 0;
                for (int i = 0; i < DTable.Rows.Count; i++)
                {
                    RB_delivType.Items.Add(DTable.Rows[i]["CategoryName"].ToString());
                    if (DTable.Rows[i]["Status"].ToString() == "1")
                    {
                        defaultIndex = i;
                    }
                }
                lbl_DelivPrice.Text = CDate.ChangeStringToMoneyFa("0");
                try
                {
                    RB_delivType.Items[defaultIndex].Selected = true;
                    // Items were added by name only, so SelectedValue equals the category's
                    // display text.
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
        private void bindDeliTypeDetails(string p)
        {
            try
            {
                DTable = delivClass.GetDeliveryTypes_ByName(getLanguageID(), p);
                DRP_DelivDetails.Items.Clear();
                ListItem li;
                for (int i = 0; i < DTable.Rows.Count; i++)
                {
                    // The item text shows the address and formatted price, but the value stays the
                    // raw DeliveryPrice. Totals and SetRecInfo parse that value as a number.
                    li = new ListItem(String.Format("{0} - {1} ریال", DTable.Rows[i]["DeliveryAddress"].ToString(), CDate.ChangeStringToMoneyFa(DTable.Rows[i]["DeliveryPrice"].ToString())), DTable.Rows[i]["DeliveryPrice"].ToString());
                    DRP_DelivDetails.Items.Add(li);
                }
                // The placeholder has value "0" at index 0. Table row i therefore sits at dropdown
                // index i + 1, which DRP_DelivDetails_SelectedIndexChanged relies on.
                li = new ListItem("-- انتخاب --", "0");
                DRP_DelivDetails.Items.Insert(0, li);
                lbl_DelivPrice.Text = CDate.ChangeStringToMoneyFa("0");
                // When only the placeholder exists, the dropdown is hidden. bindCardGrid and
                // CheckDRP_DelivDetails then ignore it.
                if (DRP_DelivDetails.Items.Count == 1)
                    DRP_DelivDetails.Visible = false;
                else
                    DRP_DelivDetails.Visible = true;
                // The selection has just been reset to the placeholder, so the totals are
                // recomputed without a delivery price.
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
                // The card is loaded by current user and language, not by order GID. The order
                // number comes from the first row.
                DataTable DTable = CardClass.Get_CardUserItems(GetCurrentUserID(), getLanguageID());
                Grid_Card.DataSource = DTable;
                Grid_Card.DataBind();
                if (DTable.Rows.Count > 0)
                {
                    lbl_OrderNo.Text = lbl_HidOrderGID.Text = DTable.Rows[0]["OrderGID"].ToString();
                    long MyTotalPrice = 0;
                    for (int i = 0; i < DTable.Rows.Count; i++)
                    {
                        // Tax is qty * price * percent / 100, truncated. Qty 3, PPrice 333 and
                        // PTax 9 give 89 tax. Zero or negative tax is not added.
                        long ptax = Convert.ToInt32(DTable.Rows[i]["PTax"]);
                        ptax = Convert.ToInt64(Convert.ToInt32(DTable.Rows[i]["Qty"]) * Convert.ToInt64(DTable.Rows[i]["PPrice"])) * ptax / 100;
                        if (ptax > 0)
                            MyTotalPrice += Convert.ToInt32(DTable.Rows[i]["Qty"]) * Convert.ToInt64(DTable.Rows[i]["PPrice"]) + ptax;
                        else
                            MyTotalPrice += Convert.ToInt32(DTable.Rows[i]["Qty"]) * Convert.ToInt64(DTable.Rows[i]["PPrice"]);
                    }
                    // The selected value is a raw price, and the placeholder adds 0. A hidden
                    // dropdown adds nothing.
                    if (DRP_DelivDetails.Visible)
                        MyTotalPrice += Convert.ToInt64(DRP_DelivDetails.SelectedValue);
                    lbl_TotalCardPrice.Text = CDate.ChangeStringToMoneyFa(MyTotalPrice.ToString());
                    MultiView2.ActiveViewIndex = 0;
                }
                else
                    MultiView2.ActiveViewIndex = 1;
            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Warning);
                MultiView2.ActiveViewIndex = 1;
            }
        }
        protected void DeleteFromTCard(object sender, CommandEventArgs e)
        {
            try
            {
                long CardID = Convert.ToInt64(e.CommandArgument);
                CardClass.Delete_ByCardID(CardID);
                bindCardGrid();
            }
            catch
            {
            }
        }
        protected void Label1_DataBinding(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            if (lb.Text == "") { lb.PreRender += Label1_DataBinding; return; } // Mono raises this before the Text binding
            string str = lb.Text;
            string[] newstr = str.Split(';');
            int Qty = Convert.ToInt32(newstr[0]);
            long UnitPrice = Convert.ToInt64(newstr[1]);
            int Tax = Convert.ToInt32(newstr[2]);
            // Text has the form "qty;price;taxPercent". "2;15000;9" gives 30000 + 2700, shown as
            // the formatted 32700.
            long Total = Convert.ToInt64(Qty * UnitPrice);
            lb.Text = CDate.ChangeStringToMoneyFa((Total + (Total * Tax / 100)).ToString());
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
                if (DRP_DelivDetails.SelectedIndex != 0)
                {
                    // The description is read by position, so the delivery table must come back in
                    // the same order as when the dropdown was built.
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
            // All four recipient fields must be non-empty before any delivery or payment step.
            if (txb_BName.Text == string.Empty || Txb_BTel.Text == string.Empty || Txb_BeMail.Text == string.Empty || Txb_BAddr.Text == string.Empty)
            {
                lbl_Msg.Text = "لطفا اطلاعات گیرنده را تکمیل نمائید";
            }
            else
            {
                if (CheckDRP_DelivDetails())
                {
                    SetRecInfo();
                    Session["MyTPrice"] = lbl_TotalCardPrice.Text;
                }
                else
                {
                    lbl_Msg.Text = "لطفا یکی از موارد نحوه ارسال را انتخاب نمایید";
                    ShowMessage("لطفا یکی از موارد نحوه ارسال را انتخاب نمایید", RAD.BaseClass.MessageType.Warning);
                    DRP_DelivDetails.Focus();
                }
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
                        // SetRecInfo has already shown an error when it returns false, so the
                        // order is left unchanged.
                        if (!SetRecInfo()) return;

                        ClsDate cd = new ClsDate();
                        string OrderDate = cd.GetPersianDate();

                        // Status 2 is passed on the pay-after path and 3 on the slip path.
                        CardClass.Update_AfterFishSubmit(GetCurrentUserID(), lbl_HidOrderGID.Text.ToString(), getLanguageID(), 2);


                        // A mail failure must not stop the redirect to the success page.
                        try
                        {
                            SendMail(lbl_HidOrderGID.Text, Txb_BeMail.Text, lbl_TotalCardPrice.Text);
                        }
                        catch { }
                        // Cleared before Redirect, because Redirect ends the response.
                        Session["OrderGuID"] = null;
                        Response.Redirect("/fa/success/" + lbl_HidOrderGID.Text + "/do");
                    }
                    else
                    {
                        lbl_Msg.Text = "لطفا یکی از موارد نحوه ارسال را انتخاب نمایید";
                        ShowMessage("لطفا یکی از موارد نحوه ارسال را انتخاب نمایید", RAD.BaseClass.MessageType.Warning);
                        DRP_DelivDetails.Focus();
                    }

                }
                catch (Exception ex)
                {
                    ShowMessage(ex.Message, RAD.BaseClass.MessageType.Error);
                }
            }
        }
        private bool CheckDRP_DelivDetails()
        {
            try
            {
                bool OK = true;
                // A hidden dropdown, or one with only the placeholder, always passes. A visible
                // one with options needs a real choice. Any exception counts as passing.
                if (DRP_DelivDetails.Visible)
                    if ((DRP_DelivDetails.Items.Count > 1) && (DRP_DelivDetails.SelectedIndex == 0))
                        OK = false;

                return OK;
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
                        ClsDate cd = new ClsDate();
                        string OrderDate = cd.GetPersianDate();
                        // The slip row is inserted before the card status changes. Its price and
                        // cancel flag are 0.
                        FishClass.InsertNewFishPaid(GetCurrentUserID(), lbl_HidOrderGID.Text, txb_BankName.Text, null, txb_BranchName.Text, txb_FishNo.Text, txb_PersonName.Text, null, System.DateTime.Now, OrderDate, 0, 0, 0, getLanguageID(), txb_DescFish.Text);
                        CardClass.Update_AfterFishSubmit(GetCurrentUserID(), lbl_HidOrderGID.Text.ToString(), getLanguageID(), 3);
                        try
                        {
                            SendMail(lbl_HidOrderGID.Text, Txb_BeMail.Text, lbl_TotalCardPrice.Text);
                        }
                        catch { }
                        Session["OrderGuID"] = null;
                        Response.Redirect("/fa/success/" + lbl_HidOrderGID.Text + "/buyers");
                    }
                    else
                    {
                        lbl_Msg.Text = "لطفا یکی از موارد نحوه ارسال را انتخاب نمایید";
                        ShowMessage("لطفا یکی از موارد نحوه ارسال را انتخاب نمایید", RAD.BaseClass.MessageType.Warning);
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
                string OrderGID = lbl_HidOrderGID.Text;
                string DelTypeAndDetails = "";
                try
                {
                    // The stored form is "type;detail". The trailing space in "type; " keeps a
                    // second field, so the ';' split in buy.ascx.cs finds index 1. With no type
                    // selected, the text stays empty.
                    if (DRP_DelivDetails.SelectedIndex != 0)
                        DelTypeAndDetails = RB_delivType.SelectedItem.Text + ";" + DRP_DelivDetails.SelectedItem.Text;
                    else
                        DelTypeAndDetails = RB_delivType.SelectedItem.Text + "; ";
                }
                catch { }
                string Email = Txb_BeMail.Text.Trim();
                string MobileNo = Txb_BTel.Text.Trim();
                string Address = Txb_BAddr.Text.Trim().Replace("\r\n", "<br />");
                string RecName = txb_BName.Text.Trim();
                long DelPrice = 0;
                try
                {
                    // The placeholder value gives 0. No selection throws and also gives 0.
                    DelPrice = Convert.ToInt64(DRP_DelivDetails.SelectedItem.Value);
                }
                catch
                {
                    DelPrice = 0;
                }
                RecInfoClass.InsertNew(OrderGID, DelTypeAndDetails, Email, MobileNo, Address, getLanguageID(), RecName, DelPrice);
                return true;
            }
            catch
            {
                ShowMessage("بروز خطا", RAD.BaseClass.MessageType.Error);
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
                    // Each row is checked and saved on its own. An over-stock row only warns, and
                    // the other rows are still updated.
                    int Tedad = Convert.ToInt32(((TextBox)(row.Cells[3].FindControl("Txb_Qty"))).Text);
                    long Mcardid = Convert.ToInt64(((HiddenField)(row.Cells[3].FindControl("HF_CardID"))).Value);
                    long MpID = Convert.ToInt64(((HiddenField)(row.Cells[3].FindControl("HF_ProductID"))).Value);
                    DataRow DR = ProdClass.Get_ProductByID(MpID, getLanguageID()).Rows[0];
                    // Stock is enforced only when the product's CheckCount is "1".
                    if (DR["CheckCount"].ToString() == "1" && Tedad > Convert.ToInt32(DR["CurrentCount"]))
                    {
                        ShowMessage("بیشتر از موجودی کالا انتخاب شده است", BaseClass.MessageType.Warning);
                        lbl_Msg0.Text = "بیشتر از موجودی کالا انتخاب شده است";
                    }
                    else
                    {
                        CardClass.Update_QtyInCheckOut(Mcardid, Tedad);
                        ShowMessage("تغییرات با موفقیت انجام گردید", RAD.BaseClass.MessageType.FinalAction);
                        bindCardGrid();
                        ShowMsgBox("تغییرات با موفقیت انجام گردید");
                        lbl_Msg0.Text = "تغییرات با موفقیت انجام گردید";
                    }
                }

            }
            catch
            {
                lbl_Msg0.Text = "خطا در انجام عملیات";
                ShowMessage("خطا در انجام عملیات", BaseClass.MessageType.Error);
            }
        }
        public void SendMail(string orderId, string OrderEmail, string TotalPrice)
        {
            Mailer ml = new Mailer();
            DataTable DTable = SettClass.Get_Items(getLanguageID());
            Company Comp = new Company();
            DataTable DTable2 = Comp.Get_Items(getLanguageID());
            // The shop alert and the buyer alert each have their own try, so a failure in the
            // first does not skip the second.
            try
            {
                string email = DTable2.Rows[0]["Email"].ToString();
                ml.SendOrderAlert_Pend(orderId, email, OrderEmail, "سفارش جدید از طرف سایت", getLanguageID(), TotalPrice);
            }
            catch { }
            try
            {
                // The buyer gets a mail only when SendMailBuy is true. SendMailBuyText is passed
                // in place of the shop alert's subject text.
                if (Convert.ToBoolean(DTable.Rows[0]["SendMailBuy"]))
                {
                    string MessageToUser = DTable.Rows[0]["SendMailBuyText"].ToString();
                    ml.SendOrderAlert_Pend(orderId, OrderEmail, OrderEmail, MessageToUser, getLanguageID(), TotalPrice);
                }
            }
            catch { }
        }
        public void ShowMsgBox(string Message)
        {
            try
            {
                string script = "<script language='JavaScript'>alert('" + Message + "')</script>";
                // A startup script registered under key "PopUp" is emitted once per page, so later
                // calls with this key in the same request are ignored.
                this.Page.RegisterStartupScript("PopUp", script);
            }
            catch { }

        }
        protected void Rb_After_CheckedChanged(object sender, EventArgs e)
        {
            // These view indices match the ones SetMPView uses for each payment method.
            try { MultiView1.ActiveViewIndex = 0; }
            catch { }
        }
        protected void Rb_Fish_CheckedChanged(object sender, EventArgs e)
        {
            try { MultiView1.ActiveViewIndex = 1; }
            catch { }
        }
        protected void Rb_Online_CheckedChanged(object sender, EventArgs e)
        {
            try { MultiView1.ActiveViewIndex = 2; }
            catch { }
        }
    }
}
