namespace RAD.en.UC
{
   using RAD.BaseClass;
   using System;
   using System.Data;
   using System.Globalization;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.HtmlControls;
   using System.Web.UI.WebControls;
   /// <summary>
   /// Customer-side purchase archive. It lists the logged-in user's orders by status and shows one
   /// order's items, receiver, payment details and comments.
   /// </summary>
   public class buy : RAD.BaseClass.UnSecureForm
   {
       protected LinkButton LinkButton2;
       protected DropDownList Drp_DayFrom;
       protected DropDownList Drp_MonthFrom;
       protected DropDownList Drp_YearFrom;
       protected DropDownList Drp_DayTo;
       protected DropDownList Drp_MonthTo;
       protected DropDownList Drp_YearTo;
       protected ImageButton ImageBtn_Search;
       protected TextBox Txb_Search;
       protected RequiredFieldValidator RequiredFieldValidator7;
       protected Button Btn_Find;
       protected RadioButtonList RB_Status;
       protected MultiView MultiView1;
       protected View View1_Pendings;
       protected Label lbl_TotalCardItems;
       protected Label lbl_TotalCardPrice;
       protected GridView GridView1;
       protected View View2;
       protected MultiView MultiView22;
       protected View View4;
       protected Label lbl_OrderNo;
       protected GridView Grid_Card;
       protected Label LB_delivType;
       protected Label LB_DelivDetails;
       protected Label lbl_DelivPrice;
       protected Label lbl_TotalPrice;
       protected Label txb_BName;
       protected Label Txb_BTel;
       protected Label Txb_BeMail;
       protected Label Txb_BAddr;
       protected Label LB_PType;
       protected MultiView MultiView2;
       protected View View1;
       protected View View11;
       protected TextBox txb_BankName;
       protected RequiredFieldValidator RequiredFieldValidator6;
       protected TextBox txb_BranchName;
       protected RequiredFieldValidator RequiredFieldValidator4;
       protected TextBox txb_FishNo;
       protected RequiredFieldValidator RequiredFieldValidator5;
       protected TextBox txb_PersonName;
       protected TextBox txb_DescFish;
       protected LinkButton LinkButton3;
       protected View View5;
       protected TextBox txb_ResNum;
       protected TextBox txb_RefNum;
       protected View View55;
       protected Label lbl_HidOrderGID;
       protected GridView Grid_Comment;
       protected TextBox txb_Comments;
       protected RequiredFieldValidator RequiredFieldValidator1;
       protected Button Btn_InsertComm;
       protected Label lbl_HidOrderGuID;
       protected Label lbl_HidAccountID;
       protected Label lbl_HidFIshID;
       protected View View3;
       protected View View44;

       /// <summary>
       /// Shared result holders. DTable is reassigned by bindRecInfo, bindUserInfo and
       /// bindFishPaied, so it holds only the last result loaded. bindCardGrid uses its own local
       /// DTable.
       /// </summary>
       DataTable Itable, RTable, BTable, FTable, ATable, DTable;

       private Card CardClass = new Card();
       private FishPaid FishClass = new FishPaid();
       private Account AccClass = new Account();
       private TComment CommClass = new TComment();
       private ClsDate CDate = new ClsDate();
       private TRecInfo recClass = new TRecInfo();
       private BankPaid BankClass = new BankPaid();
       private Company CompClass = new Company();
       private Product ProdClass = new Product();
       private TCatg CatgClass = new TCatg();
       private SettEshop SettClass = new SettEshop();
       private TDelivery delivClass = new TDelivery();
       private TRecInfo RecInfoClass = new TRecInfo();

       protected void Page_Load(object sender, System.EventArgs e)
        {
         try	{
		 // Visitors who are not logged in are redirected to the login route. Nothing is bound for
		 // them.
		 if (isLoginbool())
          {
             if (!IsPostBack)
             {
                SetMetaData();
		setdate();
	        BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);
             }
		      
	   }			
	else
	Response.Redirect("/en/vlogin/5");
        }
	catch
	{}
	}

        private void SetMetaData()
        {
            try
            {
                DataTable CInfo = CompClass.Get_Items(getLanguageID());
                if (CInfo.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();
                    Page.Title = CInfo.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(CInfo.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(CInfo.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Years run from the current Persian year down to 1387, newest first. Month and day are
        /// selected by index, so those lists must start at 1 and stay in order; month 5 becomes
        /// index 4.
        /// </summary>
        private void setdate()
        {
            PersianCalendar pc = new PersianCalendar();
            int n = pc.GetYear(DateTime.Now);
            for (; n >= 1387; n--)
            {
                Drp_YearFrom.Items.Add(n.ToString());
                Drp_YearTo.Items.Add(n.ToString());
            }
            int m = pc.GetMonth(DateTime.Now);
            Drp_MonthTo.SelectedIndex = Drp_MonthFrom.SelectedIndex = m - 1;
            int d = pc.GetDayOfMonth(DateTime.Now);
            Drp_DayTo.SelectedIndex = Drp_DayFrom.SelectedIndex = d - 1;
        }

        private void BindGrid(int status, string condition)
        {
            try
            {
		// Totals are reset first, so a failure further down leaves zeros instead of stale values.
		lbl_TotalCardItems.Text = lbl_TotalCardPrice.Text = "0";
                // The account filter is always added, so only CurrentUserID's orders appear. An
                // existing condition is joined with AND, for example "( OrderGID Like '%x%' ) AND
                // AccountID = '12'".
                if (condition.Length > 0)
                    condition = condition + " AND AccountID = '" + CurrentUserID + "'";
                else
                    condition = condition + " AccountID = '" + CurrentUserID + "'";
		// a[0] is the row table and a[1] the row count. The price total comes from a separate
		// query's first cell.
		object[] a = CardClass.GetBuyArchiveByStatus(status,condition);
		DataTable ttable = a[0] as DataTable;
                GridView1.DataSource = ttable;
                GridView1.DataBind();
                lbl_TotalCardItems.Text = a[1].ToString();
		lbl_TotalCardPrice.Text = CDate.ChangeStringToMoneyFa(CardClass.GetBuyArchiveByPrice(status,condition).Rows[0][0].ToString());
		// An empty formatted total is shown as "0".
		if (lbl_TotalCardPrice.Text == "")
		  lbl_TotalCardPrice.Text = "0";
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
            }
        }

        protected void GridView1_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            // Paging rebinds with an empty condition, so only the status and account filters apply
            // on the new page.
            GridView1.PageIndex = e.NewPageIndex;
            BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);
        }


        protected void RB_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);
        }

        protected void lblTotalPrice_DataBinding(object sender, System.EventArgs e)
        {
            try
            {
                // The label arrives bound to an order ID and is replaced by that order's total
                // price. Non-numeric text leaves it as it is.
                Label txtFName = (Label)sender;
                txtFName.Text = CardClass.getTotalPriceByOrderGID(Convert.ToInt32(txtFName.Text));
            }
            catch
            { }
        }
        protected void LblTotalQTY_DataBinding(object sender, System.EventArgs e)
        {
            // Unlike the total-price handler, a failed conversion here is not caught and surfaces
            // from data binding.
            Label txtFName = (Label)sender;
            txtFName.Text = CardClass.getTotalQTYByOrderGID(Convert.ToInt32(txtFName.Text));
        }
        protected void delcard(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandArgument carries the order GUID, and all card data for that order is
                // deleted.
                CardClass.Delete_AllCardDataByGUID(e.CommandArgument.ToString());
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);  //Rebind grid
                ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch
            { }
        }

        private void setPendOrderDetails(string oderGId)
        {
            try
            {
                Itable = CardClass.Get_CardUserItems(oderGId);
                if (Itable.Rows.Count > 0)
                {
                    // These hidden labels hold the order GUID and account ID across postbacks.
                    // Confirm, delete, comment and fish actions all act on them.
                    lbl_HidOrderGuID.Text = Itable.Rows[0]["OrderGID"].ToString();
                    lbl_HidAccountID.Text = Itable.Rows[0]["AccountID"].ToString();
                    // bindRecInfo must run before bindCardGrid, because bindCardGrid adds
                    // lbl_DelivPrice.Text, which bindRecInfo sets, to the order total.
                    bindRecInfo();
                    bindCardGrid();
                    SetCommGrid();
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    ShowMessage("موردی یافت نشد و یا سبد خرید خالی می باشد", MessageType.Error);
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }


        protected void Label1_DataBinding(object sender, System.EventArgs e)
        {
            // The text is "qty;price;tax". For example, "2;15000;9" gives t = 30000 plus
            // 30000*9/100 = 2700, so 32700. Integer division truncates the tax.
            Label txtFName = (Label)sender;
            string s=txtFName.Text;
            string[] st= s.Split(';');
            int qty=Convert.ToInt32(st[0]);
            Int64 price=Convert.ToInt64(st[1]);
            int tax = Convert.ToInt32(st[2]);
            long t = Convert.ToInt64(qty * price);
            txtFName.Text = CDate.ChangeStringToMoneyFa(Convert.ToString(t+(t*tax/100)));
        }

        protected void LB_Delete_Click(object sender, System.EventArgs e)
        {
            try
            {
                CardClass.Delete_AllCardDataByGUID(lbl_HidOrderGuID.Text);
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);  //Rebind grid
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            { }
        }

        protected void LB_OkBuy_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both updates use the account and order that setPendOrderDetails put in the
                // hidden labels.
                CardClass.Update_AdminOkPaid(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
                CardClass.Update_ProdCountAfterOK(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
                ShowMessage("سبد خرید با موفقیت تائید شد و به آرشیو خرید اضافه گردید", MessageType.FinalAction);
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);
                MultiView1.ActiveViewIndex = 0;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }

        protected void Btn_InsertComm_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Line breaks are stored as <br /> so they render as HTML breaks. The comment is
                // tied to the order GUID shown.
                CommClass.InsertNew(CurrentUserID, txb_Comments.Text.Replace("\r\n", "<br />"),lbl_HidOrderGuID.Text, getLanguageID());
                txb_Comments.Text = "";
                SetCommGrid();
                ShowMessage("پیغام جدید با موفقیت ثبت گردید", MessageType.FinalAction);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Warning);
            }
        }

        protected void delcomm(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandName "0" marks a comment the user may not delete. Any other value deletes
                // by the ID in CommandArgument.
                if (e.CommandName.ToString().Equals("0"))
                    ShowMessage("شما فقط قادر به حذف پیامهای ارسالی توسط خود می باشید", MessageType.Warning);
                else
                {
                    CommClass.DelById(Convert.ToInt32(e.CommandArgument));
                    SetCommGrid();
                    ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
                }
            }
            catch
            { }
        }
        private void SetCommGrid()
        {
            try
            {
                Grid_Comment.DataSource = CommClass.GetCommByGUID(lbl_HidOrderGuID.Text);
                Grid_Comment.DataBind();
            }
            catch
            { }
        }

        protected void Btn_Find_Click(object sender, EventArgs e)
        {
            try
            {
                // Single quotes are doubled, as SQL string literals require, so a quote in the
                // search text stays inside the LIKE pattern.
                string condition = " ( OrderGID Like '%" + Txb_Search.Text.Trim().Replace("'", "''") + "%' )";
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), condition);
            }
            catch
            { }
        }

        protected void imgIsRead_DataBinding(object sender, System.EventArgs e)
        {
            try
            {
                Image txtFName = (Image)sender;
                // ImageUrl arrives bound to the read flag. "0" means unread; any other value is
                // treated as read.
                if (txtFName.ImageUrl == "0")
                {
                    txtFName.ImageUrl = "/en/images/unread.png";
                    txtFName.ToolTip = "هنوز توسط بخش فروش ملاحظه نشده";
                }
                else
                {
                    txtFName.ImageUrl = "/en/images/readed.png";
                    txtFName.ToolTip = "توسط بخش فروش ملاحظه گردیده";
                }
            }
            catch
            { }
        }

        protected void btn_ReadComments_Command(object sender, CommandEventArgs e)
        {
            try
            {
                CommClass.Update_ReadComments(Convert.ToInt32(e.CommandArgument));
                txb_Comments.Focus();
            }
            catch
            { }
        }

        protected void HL_UserID_DataBinding(object sender, EventArgs e)
        {
            HyperLink txtFName = (HyperLink)sender;
            // Text longer than 10 characters is shown as a guest and not looked up. Shorter text
            // must parse as Int32; if no account matches, the raw ID stays visible.
            if (txtFName.Text.Length > 10)
            {
                txtFName.Text = "کاربر میهمان";
                txtFName.NavigateUrl = "/en/buy#";
                txtFName.Target = "_Self";
            }
            else
            {
                ATable = AccClass.GetUserByID(Convert.ToInt32(txtFName.Text));
                if (ATable.Rows.Count != 0)
                    txtFName.Text = string.Format("{0} {1}", ATable.Rows[0]["FirstName"].ToString(), ATable.Rows[0]["LastName"].ToString());
            }
        }
        protected void BtnViewDetails_Command(object sender, CommandEventArgs e)
        {
            try
            {
                setPendOrderDetails(e.CommandArgument.ToString());
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            { }
        }

        private void bindRecInfo()
        {
            try
            {
                DTable = RecInfoClass.GetAllRecInfoByOrderGID(lbl_HidOrderGuID.Text);
                // With no receiver row, the labels keep their previous text, including
                // lbl_DelivPrice.
                if (DTable.Rows.Count > 0)
                {
                    txb_BName.Text = DTable.Rows[0]["Name"].ToString();
                    Txb_BeMail.Text = DTable.Rows[0]["eMail"].ToString();
                    Txb_BTel.Text = DTable.Rows[0]["Tel"].ToString();
                    Txb_BAddr.Text = DTable.Rows[0]["Address"].ToString();
                    try
                    {
                        lbl_DelivPrice.Text = DTable.Rows[0]["Price"].ToString();
                        // RecInfo is stored as "type;details". Without a ';', Split(';')[1]
                        // throws, the delivery labels fall back, and the price is reset to "0"
                        // even if it was read.
                        LB_delivType.Text = DTable.Rows[0]["RecInfo"].ToString().Split(';')[0];
                        LB_DelivDetails.Text = DTable.Rows[0]["RecInfo"].ToString().Split(';')[1];
                    }
                    catch
                    {
                        LB_delivType.Text = LB_DelivDetails.Text = "نا مشخص";
                        lbl_DelivPrice.Text = "0";
                    }
                }
            }
            catch
            { }
        }
        private bool checkFastBuy()
        {
            DataTable T = SettClass.Get_Items(getLanguageID());
            // Needs at least one settings row, and FastBuy must convert to bool, or this throws.
            return Convert.ToBoolean(T.Rows[0]["FastBuy"]);
        }

        private void bindUserInfo()
        {
            try
            {
                // A missing account row throws IndexOutOfRange inside the try, leaving the fields
                // unchanged.
                DTable = AccClass.GetUserByID(Convert.ToInt32(CurrentUserID),getLanguageID());
                Txb_BAddr.Text = DTable.Rows[0]["Address"].ToString();
                txb_BName.Text = DTable.Rows[0]["FirstName"].ToString() + " " + DTable.Rows[0]["LastName"].ToString();
                Txb_BTel.Text = DTable.Rows[0]["HomeTel"].ToString();
                Txb_BeMail.Text = DTable.Rows[0]["eMail"].ToString();
            }
            catch
            { }
        }


        private void bindCardGrid()
        {
            try
            {
                DataTable DTable = CardClass.Get_CardUserItems(lbl_HidOrderGuID.Text);
                Grid_Card.DataSource = DTable;
                Grid_Card.DataBind();
                if (DTable.Rows.Count > 0)
                {
                    lbl_OrderNo.Text = lbl_HidOrderGID.Text = DTable.Rows[0]["OrderGID"].ToString();
                    long tPrice = 0;
                    for (int i = 0; i < DTable.Rows.Count; i++)
                    {
                        // Per line: base = Qty*PPrice and tax = base*PTax/100, truncated. Qty 3,
                        // PPrice 10000 and PTax 9 give 30000 + 2700 = 32700. A tax of zero or
                        // below adds only the base.
                        long w = Convert.ToInt32(DTable.Rows[i]["PTax"]);
                        w = (Convert.ToInt64(Convert.ToInt32(DTable.Rows[i]["Qty"]) * Convert.ToInt64(DTable.Rows[i]["PPrice"])) * w) / 100; //tax in ADD
                        if (w > 0)
                            tPrice = tPrice + (Convert.ToInt32(DTable.Rows[i]["Qty"]) * Convert.ToInt64(DTable.Rows[i]["PPrice"]) + w);
                        else
                            tPrice = tPrice + (Convert.ToInt32(DTable.Rows[i]["Qty"]) * Convert.ToInt64(DTable.Rows[i]["PPrice"]));
                    }
                    // A non-numeric delivery price throws here, and the catch shows the exception
                    // message.
                    tPrice = tPrice + Convert.ToInt64(lbl_DelivPrice.Text); //add delivery price
                    lbl_TotalPrice.Text = CDate.ChangeStringToMoneyFa(tPrice.ToString()); //Tax add complite
                    // "-" stays when the payment type is not 1, 2 or 3, or when type 3 finds no
                    // fish row. Types 1 and 2 clear it.
                    lbl_HidFIshID.Text = "-";
                    string paymentType = DTable.Rows[0]["PaymentType"].ToString();
                    switch (paymentType)
                    {
                        case "2":
                            LB_PType.Text = "پرداخت در زمان تحویل";
                            MultiView2.ActiveViewIndex = 0;
                            lbl_HidFIshID.Text = string.Empty;
                            break;
                        case "3":
                            LB_PType.Text = "پرداخت با فیش بانکی";
                            MultiView2.ActiveViewIndex = 1;
                            bindFishPaied();
                            break;
                        case "1":
                            LB_PType.Text = "پرداخت آنلاین";
                            MultiView2.ActiveViewIndex = 2;
                            bindOnlinePaied();
                            lbl_HidFIshID.Text = string.Empty;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }


        private void bindOnlinePaied()
        {
            BTable = BankClass.GetPaymentForAdmin(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
            if (BTable.Rows.Count > 0)
            {
                txb_ResNum.Text = BTable.Rows[0]["ResNum"].ToString();
                txb_RefNum.Text = BTable.Rows[0]["RefNum"].ToString();
                MultiView2.ActiveViewIndex = 2;
            }
        }
        private void bindFishPaied()
        {
            // The third argument is the status list's index, not its value.
            DTable = FishClass.GetFishItemsForAdmin(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text,RB_Status.SelectedIndex);
            if (DTable.Rows.Count > 0)
            {
                txb_BankName.Text = DTable.Rows[0]["BankName"].ToString();
                txb_BranchName.Text = DTable.Rows[0]["BranchName"].ToString();
                txb_FishNo.Text = DTable.Rows[0]["FishNo"].ToString();
                txb_PersonName.Text = DTable.Rows[0]["PersonName"].ToString();
                txb_DescFish.Text = DTable.Rows[0]["DescFish"].ToString();
                lbl_HidFIshID.Text = DTable.Rows[0]["id"].ToString();
            }
        }

        protected void ImgBtn_PayOnline_Click(object sender, ImageClickEventArgs e)
        {
        }

        protected void ImgBtn_PayAfter_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                ClsDate CDate = new ClsDate();
                string TDate = CDate.GetPersianDate();
                // Stores the fish with both DateTime.Now and the Persian date string, then updates
                // the card with status argument 2. The session order is cleared before
                // redirecting.
                FishClass.InsertNewFishPaid(GetCurrentUserID(),lbl_HidOrderGID.Text, txb_BankName.Text, null, txb_BranchName.Text, txb_FishNo.Text, txb_PersonName.Text, null, DateTime.Now, TDate, 0, 0, 0, getLanguageID(), txb_DescFish.Text);
                CardClass.Update_AfterFishSubmit(GetCurrentUserID(), lbl_HidOrderGID.Text, getLanguageID(), 2);
                Session["OrderGuID"] = null;
                Response.Redirect("/en/success/do");
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }

	protected void ImageBtn_Search_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                // The dates are read as Persian calendar values. An impossible day for the chosen
                // month throws, and the catch leaves the grid unchanged.
                DateTime D_From = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue), Convert.ToInt32(Drp_MonthFrom.SelectedValue), Convert.ToInt32(Drp_DayFrom.SelectedValue), pc);
                DateTime D_To = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), pc);
                // Invariant dd/MM/yyyy reversed to yyyy/MM/dd makes string comparison follow date
                // order, so carddate must be stored in that same form.
                string dFrom = Reverse(D_From.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                string dTo = Reverse(D_To.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                string condition = "( carddate>='" + dFrom + "' and carddate<='" + dTo + "' )";
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), condition);
            }
            catch
            {    }
        }
        
        /// <summary>
        /// Expects exactly three '/'-separated parts. Fewer throw IndexOutOfRange.
        /// </summary>
        public string Reverse(string text)
        {
            string[] x = text.Split('/');
            string T="";
            T = x[2] + "/" + x[1] + "/" + x[0];
            return T;
        }

        protected void LinkButton2_Click(object sender, System.EventArgs e)
        {
            Txb_Search.Text = string.Empty;
	    setdate();
            BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);
            MultiView1.ActiveViewIndex = 0;
        }

        protected void LinkButton3_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The fish is updated by its hidden ID. A "-" or empty value fails
                // Convert.ToInt32, and the error message is shown.
                FishClass.UpdateFishItems(txb_BankName.Text, txb_BranchName.Text, txb_FishNo.Text, txb_PersonName.Text, txb_DescFish.Text, Convert.ToInt32(lbl_HidFIshID.Text));
                ShowMessage("اطلاعات فیش با موفقیت تغییر یافت", MessageType.FinalAction);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }
   }
}
