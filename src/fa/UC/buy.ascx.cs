using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RAD.BaseClass;

namespace RAD.fa.UC
{
    public partial class buy : UnSecureForm
    {
        /// <summary>
        /// DTable is shared by bindRecInfo, bindUserInfo and bindFishPaied. Each call overwrites
        /// what the previous one loaded.
        /// </summary>
        DataTable Itable, RTable, BTable, FTable, ATable, DTable;
        Card CardClass = new Card();
        FishPaid FishClass = new FishPaid();
        Account AccClass = new Account();
        TComment CommClass = new TComment();
        ClsDate CDate = new ClsDate();

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Only logged-in users see their purchase archive. Everyone else is redirected to
                // the login route with code 5.
                if (isLoginbool())
                {
                    if (!IsPostBack)
                    {
                        SetMetaData();
                        setdate();
                        // The first bind uses the selected status and no extra condition. BindGrid
                        // still always limits rows to the current user.
                        BindGrid(Convert.ToInt32(RB_Status.SelectedValue), String.Empty);
                    }
                }
                else
                    Response.Redirect("/fa/vlogin/5");
            }
            catch
            {
                
            }
        }        
        //---------------------------------------------------------------------
        private void SetMetaData()
        {
            try
            {
                DataTable Ctable = CompClass.Get_Items(getLanguageID());
                if (Ctable.Rows.Count > 0)
                {
                    MetaDateTimeNow();
                    MetaRobots();                    
                    Page.Title = Ctable.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(Ctable.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(Ctable.Rows[0]["Keyword"].ToString());
                }
            }
            catch
            {
            }
        }
        //---------------------------------------------------------------------
        private void setdate()
        {
            System.Globalization.PersianCalendar CurDate = new System.Globalization.PersianCalendar();
            int yearInt = CurDate.GetYear(DateTime.Now);
            // Years are listed newest first, from the current Persian year down to 1387. For year
            // 1402 that gives 16 entries, and index 0 is the current year.
            while (yearInt >= 1387)
            {
                Drp_YearFrom.Items.Add(yearInt.ToString());
                Drp_YearTo.Items.Add(yearInt.ToString());
                yearInt--;
            }
            // The month and day lists are expected to hold 1..N in order, so index = value - 1.
            // Month 7 selects index 6. Both ranges start at today.
            Drp_MonthTo.SelectedIndex = Drp_MonthFrom.SelectedIndex = CurDate.GetMonth(DateTime.Now) - 1;
            Drp_DayTo.SelectedIndex = Drp_DayFrom.SelectedIndex = CurDate.GetDayOfMonth(DateTime.Now) - 1;
        }
        //************************Start - View 1 *****************************
        private void BindGrid(int status, string condition)
        {
            try
            {
                // Totals are reset first, so a failure before they are refilled shows zeros
                // instead of values from an earlier bind.
                lbl_TotalCardItems.Text = lbl_TotalCardPrice.Text = "0";                                
                // A caller's condition is ANDed with the AccountID filter. With no condition, only
                // the user filter remains. Each branch starts with a space, which separates it
                // from the SQL it is appended to.
                if (condition.Length > 0)
                    condition += " AND AccountID = '" + CurrentUserID + "'";
                else
                    condition += " AccountID = '" + CurrentUserID + "'";
                // result[0] is the page's table and result[1] is the item count shown in
                // lbl_TotalCardItems.
                object[] result = CardClass.GetBuyArchiveByStatus(status, condition);
                DataTable ct = result[0] as DataTable;
                GridView1.DataSource = ct;
                GridView1.DataBind();
                lbl_TotalCardItems.Text = result[1].ToString();
                lbl_TotalCardPrice.Text = CDate.ChangeStringToMoneyFa(CardClass.GetBuyArchiveByPrice(status, condition).Rows[0][0].ToString());
                // An empty formatted price is shown as "0".
                if (lbl_TotalCardPrice.Text == "")
                    lbl_TotalCardPrice.Text = "0";
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
                ShowMessage("بروز خطا", MessageType.Error);
            }
        }
        //--------------------------------------------------------------------
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridView1.PageIndex = e.NewPageIndex;
            // Paging passes no condition, so an active search or date filter does not carry over
            // to other pages.
            BindGrid(Convert.ToInt32(RB_Status.SelectedValue), String.Empty);
        }
        //--------------------------------------------------------------------
        protected void RB_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGrid(Convert.ToInt32(RB_Status.SelectedValue), String.Empty);
        }
        //--------------------------------------------------------------------
        protected void lblTotalPrice_DataBinding(object sender, EventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                // Text must already hold the bound numeric order id. A non-numeric value throws,
                // and the catch leaves the text as it was.
                lbl.Text = CardClass.getTotalPriceByOrderGID(Convert.ToInt32(lbl.Text));
            }
            catch
            {
                
            }
        }
        //--------------------------------------------------------------------
        protected void LblTotalQTY_DataBinding(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            // Unlike lblTotalPrice_DataBinding, there is no catch here, so non-numeric text throws
            // out of data binding.
            lbl.Text = CardClass.getTotalQTYByOrderGID(Convert.ToInt32(lbl.Text));
        }
        //--------------------------------------------------------------------
        protected void delcard(object sender, CommandEventArgs e)
        {            
            try
            {
                CardClass.Delete_AllCardDataByGUID(e.CommandArgument.ToString());
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), String.Empty);
                ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
            }
            catch
            {                
            }
        }
        //************************End - View 1 *****************************

        //************************Start - View 2 *****************************
        private void setPendOrderDetails(string oderGId)
        {
            try
            {
                Itable = CardClass.Get_CardUserItems(oderGId);
                if (Itable.Rows.Count > 0)
                {
                    // The hidden order GUID and account ID must be set before the three binds
                    // below, because each of them reads these labels.
                    lbl_HidOrderGuID.Text = Itable.Rows[0]["OrderGID"].ToString();
                    lbl_HidAccountID.Text = Itable.Rows[0]["AccountID"].ToString();
                    bindRecInfo();
                    bindCardGrid();
                    SetCommGrid();
                    MultiView1.ActiveViewIndex = 1;
                }
                else
                {
                    ShowMessage("موردی یافت نشد و یا سبد خرید خالی می باشد", MessageType.Error);
                    // View 3 covers an unknown order or one with an empty card.
                    MultiView1.ActiveViewIndex = 3;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }
        //------------------------------------------------------------------------------
        protected void Label1_DataBinding(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            string str = lbl.Text;
            string[] prd = str.Split(';');
            // Text has the form "qty;price;taxPercent". The tax uses integer division: "3;333;9"
            // gives 999 + 8991/100 = 999 + 89 = 1088.
            int qty = Convert.ToInt32(prd[0]);
            long pprice = Convert.ToInt64(prd[1]);
            int ptax = Convert.ToInt32(prd[2]);
            // qty * pprice is already long because pprice is long. The product is therefore not
            // limited to int range.
            Int64 sumpr1 = Convert.ToInt64(qty * pprice);
            lbl.Text = CDate.ChangeStringToMoneyFa((sumpr1 + (sumpr1 * ptax / 100)).ToString());
        }
        //------------------------------------------------------------------------------
        protected void LB_Delete_Click(object sender, EventArgs e)
        {                        
            try
            {
                CardClass.Delete_AllCardDataByGUID(lbl_HidOrderGuID.Text);
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), String.Empty);
                MultiView1.ActiveViewIndex = 0;
            }
            catch
            {
                
            }
        }
        //------------------------------------------------------------------------------
        protected void LB_OkBuy_Click(object sender, EventArgs e)
        {
            try
            {
                // The order is marked paid before product counts are adjusted. Both calls use the
                // hidden account and order values of the detail view.
                CardClass.Update_AdminOkPaid(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
                CardClass.Update_ProdCountAfterOK(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
                ShowMessage("سبد خرید با موفقیت تائید شد و به آرشیو خرید اضافه گردید", MessageType.FinalAction);
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), String.Empty);
                MultiView1.ActiveViewIndex = 0;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }

        //************************End - View 2 *****************************

        //************************Start - View 3 *****************************
        protected void Btn_InsertComm_Click(object sender, EventArgs e)
        {
            try
            {                
                // Line breaks are stored as <br /> so the comment grid renders them as HTML
                // breaks.
                CommClass.InsertNew(CurrentUserID, txb_Comments.Text.Replace("\r\n", "<br />"), lbl_HidOrderGuID.Text, getLanguageID());
                txb_Comments.Text = "";
                SetCommGrid();
                ShowMessage("پیغام جدید با موفقیت ثبت گردید", MessageType.FinalAction);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message , MessageType.Warning);
            }
        }
        //----------------------------------------------------------------------------
        protected void delcomm(object sender, CommandEventArgs e)
        {
            try
            {
                // CommandName "0" marks a comment the user may not delete. Any other value deletes
                // the comment whose id is in CommandArgument.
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
            {
                
            }
        }
        //------------------------------------------------------------------------------
        private void SetCommGrid()
        {
            try
            {
                Grid_Comment.DataSource = CommClass.GetCommByGUID(lbl_HidOrderGuID.Text);
                Grid_Comment.DataBind();
            }
            catch
            {
                
            }
        }
        //------------------------------------------------------------------------------
        //------------------------------------------------------------------------------
        protected void Btn_Find_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a substring match on OrderGID. Single quotes are doubled so the term
                // stays inside the SQL string literal.
                string condition = " ( OrderGID Like '%" + Txb_Search.Text.Trim().Replace("'", "''") + "%' )";                
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), condition);
            }
            catch
            {
                
            }
        }
        //------------------------------------------------------------------
        protected void imgIsRead_DataBinding(object sender, EventArgs e)
        {
            try
            {
                Image img = (Image)sender;
                // ImageUrl arrives holding the bound read flag. "0" means unread, and any other
                // value means read.
                if (img.ImageUrl == "0")
                {
                    img.ImageUrl = "/fa/images/unread.png";
                    img.ToolTip = "هنوز توسط بخش فروش ملاحظه نشده";
                }                
                else
                {
                    img.ImageUrl = "/fa/images/readed.png";
                    img.ToolTip = "توسط بخش فروش ملاحظه گردیده";
                }
            }
            catch
            {
                
            }
        }
        //------------------------------------------------------------------
        protected void btn_ReadComments_Command(object sender, CommandEventArgs e)
        {
            try
            {
                CommClass.Update_ReadComments(Convert.ToInt32(e.CommandArgument));
                txb_Comments.Focus();
            }
            catch
            {
                
            }
        }
        //------------------------------------------------------------------
        protected void HL_UserID_DataBinding(object sender, EventArgs e)
        {
            var hl = (HyperLink)sender;
            // Text longer than 10 characters is shown as a guest. Shorter text is parsed as an
            // account id, and non-numeric short text throws here with no catch.
            if (hl.Text.Length > 10)
            {
                hl.Text = "کاربر میهمان";
                hl.NavigateUrl = "/fa/buy#";
                hl.Target = "_Self";
            }
            else
            {
                ATable = AccClass.GetUserByID(Convert.ToInt32(hl.Text));
                if (ATable.Rows.Count != 0)
                    hl.Text = string.Format("{0} {1}", ATable.Rows[0]["FirstName"].ToString(), ATable.Rows[0]["LastName"].ToString());
            }
        }
        //------------------------------------------------------------------
        protected void BtnViewDetails_Command(object sender, CommandEventArgs e)
        {
            try
            {
                setPendOrderDetails(e.CommandArgument.ToString());
                // This runs after setPendOrderDetails, so view 1 becomes active even when that
                // method chose view 3 or failed.
                MultiView1.ActiveViewIndex = 1;
            }
            catch
            {
            }
        }              
        //----------------------------------------------------------------
        private void bindRecInfo()
        {
            try
            {
                DTable = RecInfoClass.GetAllRecInfoByOrderGID(lbl_HidOrderGuID.Text);
                if (DTable.Rows.Count > 0)
                {
                    txb_BName.Text = DTable.Rows[0]["Name"].ToString();
                    Txb_BeMail.Text = DTable.Rows[0]["eMail"].ToString();
                    Txb_BTel.Text = DTable.Rows[0]["Tel"].ToString();
                    Txb_BAddr.Text = DTable.Rows[0]["Address"].ToString();
                    // RecInfo has the form "type;details". Without a ';' the index 1 read throws,
                    // and the fallback shows unknown values and sets the price to "0", even if
                    // Price was read first.
                    try
                    {
                        lbl_DelivPrice.Text = DTable.Rows[0]["Price"].ToString();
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
            {
            }
        }
        //----------------------------------------------------------------
        private bool checkFastBuy()
        {
            DataTable dt = SettClass.Get_Items(getLanguageID());
            // This throws when the settings table has no row or FastBuy cannot be converted to
            // bool.
            return Convert.ToBoolean(dt.Rows[0]["FastBuy"]);
        }
        //----------------------------------------------------------------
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
        //----------------------------------------------------------------
        private void bindCardGrid()
        {
            try
            {
                DataTable CardTable = CardClass.Get_CardUserItems(lbl_HidOrderGuID.Text);
                Grid_Card.DataSource = CardTable;
                Grid_Card.DataBind();
                if (CardTable.Rows.Count > 0)
                {
                    // lbl_HidOrderGID is a separate label from lbl_HidOrderGuID.
                    // ImgBtn_PayAfter_Click reads this one.
                    lbl_OrderNo.Text = lbl_HidOrderGID.Text = CardTable.Rows[0]["OrderGID"].ToString();                    
                    long totalprice = 0;
                    for (int i = 0; i < CardTable.Rows.Count; i++)
                    {
                        // Tax is qty * price * percent / 100, truncated. For Qty 2, PPrice 15000
                        // and PTax 9, the tax is 2700 and the row adds 32700. A zero or negative
                        // result adds no tax.
                        long ptax = Convert.ToInt32(CardTable.Rows[i]["PTax"]);
                        ptax = Convert.ToInt64((Convert.ToInt32(CardTable.Rows[i]["Qty"]) * Convert.ToInt64(CardTable.Rows[i]["PPrice"])) * ptax) / 100;
                        if (ptax > 0)
                            totalprice += (Convert.ToInt32(CardTable.Rows[i]["Qty"]) * Convert.ToInt64(CardTable.Rows[i]["PPrice"]) + ptax);
                        else
                            totalprice += Convert.ToInt32(CardTable.Rows[i]["Qty"]) * Convert.ToInt64(CardTable.Rows[i]["PPrice"]);
                    }
                    // This reads the raw Price that bindRecInfo wrote, so bindRecInfo must run
                    // first. Formatted text would throw here and reach the catch.
                    totalprice += Convert.ToInt64(lbl_DelivPrice.Text);
                    lbl_TotalPrice.Text = CDate.ChangeStringToMoneyFa(totalprice.ToString());
                                 
                    //getFishThings
                    lbl_HidFIshID.Text = "-";
                    // Payment types: 1 is online, 2 is pay on delivery, 3 is bank slip. Any other
                    // value leaves LB_PType and MultiView2 unchanged and keeps lbl_HidFIshID at
                    // "-".
                    switch (CardTable.Rows[0]["PaymentType"].ToString())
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
        //----------------------------------------------------------------        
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
        //----------------------------------------------------------------        
        private void bindFishPaied()
        {
            // The third argument is the status list's SelectedIndex, not its value.
            DTable = FishClass.GetFishItemsForAdmin(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text , RB_Status.SelectedIndex);            
            if (DTable.Rows.Count > 0)
            {
                txb_BankName.Text = DTable.Rows[0]["BankName"].ToString();
                txb_BranchName.Text = DTable.Rows[0]["BranchName"].ToString();
                txb_FishNo.Text = DTable.Rows[0]["FishNo"].ToString();
                txb_PersonName.Text = DTable.Rows[0]["PersonName"].ToString();
                txb_DescFish.Text = DTable.Rows[0]["DescFish"].ToString();
                // LinkButton3_Click later parses this slip id. If it is still "-" or empty, that
                // update throws into its catch.
                lbl_HidFIshID.Text = DTable.Rows[0]["id"].ToString();
            }
        }
        //------------------------------------------------------------------------
        protected void ImgBtn_PayOnline_Click(object sender, ImageClickEventArgs e)
        {            
           
            
        }
        protected void ImgBtn_PayAfter_Click(object sender, ImageClickEventArgs e)
        {
            try
            {                
               ClsDate frmDate = new ClsDate();
               string voucherdate = frmDate.GetPersianDate();
               // The slip is stored with price 0 and not cancelled. The Date field gets the
               // Persian date string, while AddDate gets the server time.
               FishClass.InsertNewFishPaid(
                   GetCurrentUserID(), //AccountID
                   lbl_HidOrderGID.Text, //OrderGID
                   txb_BankName.Text, null, //BankName, CategoryName
                   txb_BranchName.Text, //BranchName
                   txb_FishNo .Text, //FIshNo
                   txb_PersonName.Text, null, //PersonName, PersonID
                   DateTime.Now, //AddDate
                   voucherdate, //Date
                   0L, //NID
                   0f, //Price
                   0, //IsCancel
                   getLanguageID(), //LanguageID
                   txb_DescFish.Text); //DescFish

               CardClass.Update_AfterFishSubmit(GetCurrentUserID(), lbl_HidOrderGID.Text, getLanguageID(), 2);
               // The session order is cleared before Redirect, because Redirect ends the response
               // and nothing after it runs.
               Session["OrderGuID"] = null;
               Response.Redirect("/fa/success/do");
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }        
        protected void ImageBtn_Search_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                System.Globalization.PersianCalendar prdate = new System.Globalization.PersianCalendar();
                // Passing PersianCalendar converts the Persian date to a Gregorian DateTime:
                // 1402/1/1 becomes 2023-03-21. A day that does not exist in that month throws, and
                // the empty catch skips the search.
                DateTime fdate = new DateTime(Convert.ToInt32(Drp_YearFrom.SelectedValue), Convert.ToInt32(Drp_MonthFrom.SelectedValue), Convert.ToInt32(Drp_DayFrom.SelectedValue), prdate);
                DateTime tdate = new DateTime(Convert.ToInt32(Drp_YearTo.SelectedValue), Convert.ToInt32(Drp_MonthTo.SelectedValue), Convert.ToInt32(Drp_DayTo.SelectedValue), prdate);
                // Invariant culture keeps the Gregorian calendar, ASCII digits and "/" whatever
                // the request culture is.
                string f = fdate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                string t = tdate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                // Both ends are inclusive. The zero-padded yyyy/MM/dd form sorts as text in the
                // same order as the dates.
                string condition = "( carddate>='" + f + "' and carddate<='" + t + "' )";
                BindGrid(Convert.ToInt32(RB_Status.SelectedValue), condition);
            }
            catch
            {
            }
        }
        public string Reverse(string text)
        {
            string str = text;
            string[] fields;            
            fields = str.Split('/');
            // Swaps the first and third slash-separated parts: "2024/01/05" becomes "05/01/2024".
            // Fewer than three parts throws.
            return fields[2] + "/" + fields[1] + "/" + fields[0];
        }
        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            Txb_Search.Text = string.Empty;
            setdate();
            BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);
            MultiView1.ActiveViewIndex = 0;
        }

        protected void LinkButton3_Click(object sender, EventArgs e)
        {
            try
            {
                FishClass.UpdateFishItems
                    (txb_BankName.Text, txb_BranchName.Text, txb_FishNo.Text, txb_PersonName.Text
                    , txb_DescFish.Text, Convert.ToInt32(lbl_HidFIshID.Text));
                ShowMessage("اطلاعات فیش با موفقیت تغییر یافت", MessageType.FinalAction);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, MessageType.Error);
            }
        }
        
        //**********************************************************************
        BankPaid BankClass = new BankPaid();
        Company CompClass = new Company();
        Product ProdClass = new Product();
        TCatg CatgClass = new TCatg();
        SettEshop SettClass = new SettEshop();
        TDelivery delivClass = new TDelivery();
        TRecInfo recClass = new TRecInfo();
        TRecInfo RecInfoClass = new TRecInfo();
    }
}
