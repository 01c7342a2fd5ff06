/*
 * Provides an admin page for reviewing shop orders (carts). It lists them by the status chosen in
 * RB_Status, optionally filtered by order-id text or a Persian-calendar date range, and shows an
 * item count and a price total. Opening an order, from the query string or a grid command, runs
 * setPendOrderDetails. That method stores the order GID and account id in hidden labels, and every
 * later action on the order reads them: recipient info, items, payment details, comments, approve,
 * delete and receipt edits. MultiView1 switches between the list (view 0), the order details (view
 * 1) and the empty-result view (view 3).
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using RAD.BaseClass;

namespace RAD.Dalnetra.UC
{
/// <summary>
/// Inherits UnSecureForm, which supplies ShowMessage, MessageType, CurrentLangAdmin,
/// GetCurrentUserID and getLanguageID used below.
/// </summary>
public class buy : RAD.BaseClass.UnSecureForm
{
    #region Controls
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
    protected Image Image2;
    protected LinkButton LB_Delete;
    protected LinkButton LB_OkBuy;
    protected Image Image4;
    protected View View3;
    protected View View44;
    #endregion

    #region Objects
    private DataTable Itable;
    private DataTable RTable;
    private DataTable BTable;
    private DataTable FTable;
    private DataTable ATable;
    private DataTable DTable;

    Card CardClass = new Card();
    FishPaid FishClass = new FishPaid();
    Account AccClass = new Account();
    TComment CommClass = new TComment();
    ClsDate CDate = new ClsDate();
    TRecInfo recClass = new TRecInfo();
    BankPaid BankClass = new BankPaid();
    Product ProdClass = new Product();
    TCatg CatgClass = new TCatg();
    SettEshop SettClass = new SettEshop();
    TDelivery delivClass = new TDelivery();
    TRecInfo RecInfoClass = new TRecInfo();
    #endregion

    #region Events

    /// <summary>
    /// Runs its setup only on the first request; postbacks rely on the event handlers. Any
    /// exception here is swallowed, so a failed first load leaves the page in its markup defaults.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        try
        {
            if(!IsPostBack)
            {
                setdate();                
                if(Request.QueryString["OrderPendID"]!=null)
                {
                    // Marks the order read only when read=0 is passed, but setPendOrderDetails
                    // marks it read again unconditionally.
                    if(Request.QueryString["read"]!=null && Request.QueryString["read"].ToString() == "0")
                        CardClass.Update_ReadCard(Request.QueryString["OrderPendID"].ToString());
                    setPendOrderDetails(Request.QueryString["OrderPendID"].ToString());
                }
                else
                {
                    // With no order id in the query string, the list is bound for the status
                    // currently selected in RB_Status, with no filter.
                    BindGrid(System.Convert.ToInt32(RB_Status.SelectedValue),string.Empty);
                }

            }

        }
        catch
        {
		        
        }
    }

    /// <summary>
    /// Fills both year lists and preselects today's Persian month and day in the from and to
    /// selectors.
    /// </summary>
    private void setdate()
    {
        System.Globalization.PersianCalendar pc=new System.Globalization.PersianCalendar();

        int currYear = pc.GetYear(System.DateTime.Now);

        Drp_YearFrom.Items.Clear();
        Drp_YearTo.Items.Clear();
        // Years run downward, so the current Persian year is the first, default item. For example,
        // if the current year is 1403, the list holds 1403, 1402, … down to 1387, which is 17
        // items.
        for (int i = currYear; i >= 1387; i--)
        {
            Drp_YearFrom.Items.Add(i.ToString());
            Drp_YearTo.Items.Add(i.ToString());
        }
        // The index is the Persian month or day minus one, so month 1 selects the first item; this
        // requires the month and day lists to be ordered from 1.
        Drp_MonthFrom.SelectedIndex = Drp_MonthTo.SelectedIndex = pc.GetMonth(DateTime.Now) - 1;
        Drp_DayFrom.SelectedIndex = Drp_DayTo.SelectedIndex = pc.GetDayOfMonth(DateTime.Now) - 1;
    }

    /// <summary>
    /// Get Buy Archive
    /// </summary>
    private void BindGrid(int status, string condition)
    {
        try
        {
            // The totals are reset before the query, so if it throws, the labels show 0 rather
            // than stale totals.
            lbl_TotalCardItems.Text = lbl_TotalCardPrice.Text = "0";
            // GetBuyArchiveByStatus returns an object array: element 0 is the rows for the grid
            // and element 1 is the item count shown in the total label.
            object[] x = CardClass.GetBuyArchiveByStatus(status, condition);
            DataTable Mtable = x[0] as DataTable;
            GridView1.DataSource = Mtable;
            GridView1.DataBind();
            lbl_TotalCardItems.Text = x[1].ToString();
            // The price total is the first cell of the first row of a separate query with the same
            // status and condition, formatted as money; an empty formatted result falls back to
            // "0".
            lbl_TotalCardPrice.Text = CDate.ChangeStringToMoneyFa(CardClass.GetBuyArchiveByPrice(status,condition).Rows[0][0].ToString());
            if (lbl_TotalCardPrice.Text == "")
                lbl_TotalCardPrice.Text = "0";
            MultiView1.ActiveViewIndex = 0;
        }
        catch
        {
            ShowMessage("بروز خطا", MessageType.Error);
        }
    }

    /// <summary>
    /// Paging rebinds without a condition, so a search filter is dropped when the page changes.
    /// </summary>
    protected void GridView1_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        BindGrid(System.Convert.ToInt32(RB_Status.SelectedValue),string.Empty);
    }
    protected void RB_Status_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.BindGrid(System.Convert.ToInt32(RB_Status.SelectedValue), string.Empty);
    }
    /// <summary>
    /// The label arrives bound to an order id; that id is replaced by the order's total price.
    /// Conversion or lookup failures leave the id text in place.
    /// </summary>
    protected void lblTotalPrice_DataBinding(object sender, EventArgs e)
    {
        try
        {
            Label l = (Label)sender;
            l.Text = CardClass.getTotalPriceByOrderGID(System.Convert.ToInt32(l.Text));
        }
        catch
        {
        }
    }
    /// <summary>
    /// Same id-to-value swap as above, for the quantity. It has no try/catch, so a non-numeric id
    /// throws out of data binding.
    /// </summary>
    protected void LblTotalQTY_DataBinding(object sender, EventArgs e)
    {
        Label l = (Label )sender;
        l.Text = CardClass.getTotalQTYByOrderGID(System.Convert.ToInt32(l.Text));

    }
    /// <summary>
    /// CommandArgument carries the order GUID; every card row of that order is deleted and the list
    /// is rebound.
    /// </summary>
    protected void delcard(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            CardClass.Delete_AllCardDataByGUID(e.CommandArgument.ToString());
            BindGrid(System.Convert.ToInt32(RB_Status.SelectedValue),string.Empty);
            ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
        }
        catch
        {
        }
    }

    #endregion

    #region  data
    /// <summary>
    /// Loads one order for the details view. The hidden labels set here must be filled before
    /// bindRecInfo, bindCardGrid and SetCommGrid run, because each of them reads its keys from
    /// those labels.
    /// </summary>
    private void setPendOrderDetails(string oderGId)
    {
        try
        {
            // Failure to mark the order read is ignored so that the details still load.
            try
            {
                CardClass.Update_ReadCard(oderGId);
            }
            catch { }
            Itable = CardClass .Get_CardUserItems (oderGId);            
            if (Itable.Rows.Count > 0)
            {
                // The first item row supplies the order GID and account id for the whole order.
                lbl_HidOrderGuID.Text = Itable.Rows[0]["OrderGID"].ToString();
                lbl_HidAccountID.Text = Itable.Rows[0]["AccountID"].ToString();
                // bindRecInfo must run before bindCardGrid, because bindCardGrid adds
                // lbl_DelivPrice to the grand total.
                bindRecInfo();
                bindCardGrid();
                SetCommGrid();
                // The approve button is hidden when the second status option is selected.
                if (RB_Status.SelectedIndex == 1)
                    LB_OkBuy.Visible = false;
                else
                    LB_OkBuy.Visible = true;
                this.MultiView1.ActiveViewIndex = 1;                
            }
            else
            {
                ShowMessage("موردی یافت نشد و یا سبد خرید خالی می باشد", MessageType.Error);
                // View 3 is shown when the order has no items.
                this.MultiView1.ActiveViewIndex = 3;
            }
        }
        catch (Exception ex)
        {
            ShowMessage(ex.Message, MessageType.Error);
        }
    }
   
    /// <summary>
    /// Bound text has the form "qty;price;taxPercent". For example, "2;1000;9" gives 2×1000=2000,
    /// tax 2000×9/100=180 by integer division, shown as 2180 in money format. Fewer than three
    /// parts or non-numeric values throw.
    /// </summary>
    protected void Label1_DataBinding(object sender, EventArgs e)
    {
        Label l = (Label )sender;
        string s = l.Text;
        string[] prQt = s.Split(';');

        int qty = System.Convert.ToInt32(prQt[0]);
        long pr= System.Convert.ToInt64(prQt[1]);
        int ptax=System.Convert.ToInt32(prQt[2]);
        // qty*pr is already computed as long, because pr is long.
        long tempPrice=System.Convert.ToInt64( qty*pr);
        l.Text = CDate.ChangeStringToMoneyFa((tempPrice + (tempPrice * ptax) / 100).ToString());

    }
    protected void LB_Delete_Click(object sender, EventArgs e)
    {
        try
        {
            // Deletes the order whose GUID was stored by setPendOrderDetails, then returns to the
            // list.
            CardClass.Delete_AllCardDataByGUID(lbl_HidOrderGuID.Text);
            BindGrid(System.Convert.ToInt32(RB_Status.SelectedValue),string.Empty);
            this.MultiView1.ActiveViewIndex = 0;
        }
        catch
        {
        }
    }
    protected void LB_OkBuy_Click(object sender, EventArgs e)
    {
        try
        {
            // The admin-paid flag is set first, and then the product counts are adjusted for the
            // same account and order.
            CardClass.Update_AdminOkPaid(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
            CardClass.Update_ProdCountAfterOK(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
            ShowMessage("سبد خرید با موفقیت تائید شد و به آرشیو خرید اضافه گردید", MessageType.FinalAction);
            BindGrid(System.Convert.ToInt32(RB_Status.SelectedValue),string.Empty);
            MultiView1.ActiveViewIndex = 0;            
        }
        catch (Exception ex)
        {
            ShowMessage(ex.Message, MessageType.Error);
        }
    }
    protected void Btn_InsertComm_Click(object sender, EventArgs e)
    {
        try
        {
            // CRLF pairs become <br /> so that line breaks survive when the comment is shown as
            // HTML. The comment is attached to the current order GUID under the admin's language.
            CommClass.InsertNew("0", txb_Comments.Text.Replace("\r\n", "<br />"), lbl_HidOrderGuID.Text, System.Convert.ToInt32(CurrentLangAdmin));
            txb_Comments.Text = "";
            SetCommGrid();
            this.ShowMessage("پیغام جدید با موفقیت ثبت گردید", MessageType.FinalAction);
        }
        catch (Exception ex)
        {
            this.ShowMessage(ex.Message, MessageType.Warning);
        }
    }
    protected void delcomm(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            CommClass.DelById(System.Convert.ToInt32(e.CommandArgument));
            SetCommGrid();
            ShowMessage("حذف با موفقیت انجام شد", MessageType.FinalAction);
        }
        catch { }
    }
    /// <summary>
    /// Rebinds the comment grid for the order in lbl_HidOrderGuID; errors are swallowed and leave
    /// the grid as it was.
    /// </summary>
    private void SetCommGrid()
    {
        try
        {
            Grid_Comment.DataSource = CommClass.GetCommByGUID(lbl_HidOrderGuID.Text);
            Grid_Comment.DataBind();
        }
        catch { }
    }
    protected void Btn_Find_Click(object sender, EventArgs e)
    {
        try
        {
            // Builds a LIKE fragment that matches order GIDs containing the text. Single quotes
            // are doubled so that the text stays inside the quoted literal.
            string condition = " ( OrderGID Like '%" + Txb_Search.Text.Trim().Replace("'", "''") + "%' )";
            BindGrid(System.Convert.ToInt32(RB_Status.SelectedValue), condition);
        }
        catch { }
    }

    /// <summary>
    /// The ImageUrl arrives bound to the read flag. The value "0" becomes the unread icon, and any
    /// other value becomes the read icon.
    /// </summary>
    protected void imgIsRead_DataBinding(object sender, EventArgs e)
    {
        try
        {
            Image img = (Image)sender;
            if (img.ImageUrl == "0")
            {
                img.ImageUrl = "../images/unread.png";
                img.ToolTip = "خوانده نشده";
            }
            else
            {
                img.ImageUrl = "../images/readed.png";
                img.ToolTip = "خوانده شده";
            }
        }
        catch { }
    }

    /// <summary>
    /// Marks one comment read by its id and rebinds, so the read icons update.
    /// </summary>
    protected void SetReadcomm(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            CommClass.Update_ReadComments(System.Convert.ToInt32(e.CommandArgument));
            SetCommGrid();
        }
        catch { }
    }
    protected void Btn_IsRead_DataBinding(object sender, EventArgs e)
    {
        try
        {
            LinkButton btn = (LinkButton)sender;
            // The flag is read from the row's data item. The link shows its text only for unread
            // comments, so read rows display an empty link.
            if (DataBinder.Eval(btn.NamingContainer, "DataItem.IsRead").ToString() == "0")            
                btn.Text = "ملاحظه شد";            
            else
                btn.Text = "";
        }
        catch { }
    }

    /// <summary>
    /// Marks the comment read but does not rebind the grid; focus moves to the comment box.
    /// </summary>
    protected void btn_ReadComments_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            CommClass.Update_ReadComments(System.Convert.ToInt32(e.CommandArgument));
            txb_Comments.Focus();
        }
        catch { }
    }

    /// <summary>
    /// The link arrives bound to a user id. Text longer than 10 characters is treated as a guest
    /// and points back to this list. Otherwise the text is parsed as a numeric account id and
    /// replaced with the first and last name; if no account is found, the id stays.
    /// </summary>
    protected void HL_UserID_DataBinding(object sender, EventArgs e)
    {
        HyperLink h = (HyperLink)sender;
        if (h.Text.Length > 10)
        {
            h.Text = "کاربر میهمان";
            h.NavigateUrl = "../default.aspx?current=buy#";
            h.Target = "_Self";
        }
        else
        {
            ATable = AccClass.GetUserByID(System.Convert.ToInt32(h.Text));
            if (ATable.Rows.Count != 0)
                h.Text = string.Format("{0} {1}", ATable.Rows[0]["FirstName"].ToString(), ATable.Rows[0]["LastName"].ToString());
        }        
    }
    /// <summary>
    /// CommandArgument is the order GID from the list row.
    /// </summary>
    protected void BtnViewDetails_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            setPendOrderDetails(e.CommandArgument.ToString());
            MultiView1.ActiveViewIndex = 1;
        }
        catch { }
    }

    /// <summary>
    /// Fills the recipient labels from the first recipient-info row of the order; if there are no
    /// rows, the labels keep their previous values.
    /// </summary>
    private void bindRecInfo()
    {
        try
        {
            DTable = RecInfoClass.GetAllRecInfoByOrderGID(lbl_HidOrderGuID.Text);
            if (DTable.Rows.Count >0)
            {
                txb_BName.Text = DTable.Rows[0]["Name"].ToString();
                Txb_BeMail.Text = DTable.Rows[0]["eMail"].ToString();
                Txb_BTel.Text = DTable.Rows[0]["Tel"].ToString();
                Txb_BAddr.Text = DTable.Rows[0]["Address"].ToString();

                try
                {
                    lbl_DelivPrice.Text=DTable.Rows[0]["Price"].ToString();
                    // RecInfo holds "type;details". For example, "Post;Express" gives the type
                    // "Post" and the details "Express". Without a ';', index 1 throws, and the
                    // catch below sets both labels to the unspecified text and the delivery price
                    // to "0".
                    this.LB_delivType.Text = DTable.Rows[0]["RecInfo"].ToString().Split(';')[0];
                    this.LB_DelivDetails.Text = DTable.Rows[0]["RecInfo"].ToString().Split(';')[1];
                }
                catch
                {
                    this.LB_delivType.Text = this.LB_DelivDetails.Text = "نا مشخص";
                    lbl_DelivPrice.Text = "0";
                }
                

            }
        }
        catch { }
    }

    /// <summary>
    /// Reads the FastBuy flag from the first shop-settings row for the admin language; it throws if
    /// there are no rows.
    /// </summary>
    private bool checkFastBuy()
    {
        DataTable MyShopSetting = SettClass.Get_Items(System.Convert .ToInt32(this.CurrentLangAdmin));        
        return (Convert.ToBoolean(MyShopSetting.Rows[0]["FastBuy"]));
    }

    /// <summary>
    /// Fills the same recipient labels from the logged-in user's account instead of the order's
    /// recipient info.
    /// </summary>
    private void bindUserInfo()
    {
        try
        {
            DTable = AccClass.GetUserByID(System.Convert.ToInt32(CurrentUserID), getLanguageID());
            Txb_BAddr.Text = DTable.Rows[0]["Address"].ToString();
            txb_BName.Text = DTable.Rows[0]["FirstName"].ToString() + " " + DTable.Rows[0]["LastName"].ToString();
            Txb_BTel.Text = DTable.Rows[0]["HomeTel"].ToString();
            Txb_BeMail.Text = DTable.Rows[0]["eMail"].ToString();

        }
        catch { }
    }

    /// <summary>
    /// Binds the order's items, computes the grand total and shows the payment section that matches
    /// the order's payment type. This local DTable hides the field of the same name.
    /// </summary>
    private void bindCardGrid()
    {
        try
        {
            DataTable DTable = CardClass.Get_CardUserItems(lbl_HidOrderGuID.Text);
            Grid_Card.DataSource = DTable;
            Grid_Card.DataBind();
            if (DTable.Rows.Count > 0)
            {
                lbl_OrderNo.Text=lbl_HidOrderGID.Text = DTable.Rows[0]["OrderGID"].ToString();                
                long tempPrice=0;
                
                long ptax;
                // Per row, tax is qty×price×PTax/100 by integer division and is added only when
                // positive. For example, rows (2,1000,9%) and (1,500,0%) give 2180+500=2680; with
                // a delivery price of 300 the total is 2980.
                for (int i = 0; i < DTable.Rows.Count; i++)
                {
                    ptax = System.Convert.ToInt32(DTable.Rows[i]["PTax"]);
                    ptax = (System.Convert.ToInt64(System.Convert.ToInt32(DTable.Rows[i]["Qty"]) * System.Convert.ToInt64(DTable.Rows[i]["PPrice"])) * ptax) / 100;
                    if (ptax > 0)                        
                        tempPrice += System.Convert.ToInt32(DTable.Rows[i]["Qty"]) * System.Convert.ToInt64(DTable.Rows[i]["PPrice"]) + ptax;
                    else
                        tempPrice += System.Convert.ToInt32(DTable.Rows[i]["Qty"]) * System.Convert.ToInt64(DTable.Rows[i]["PPrice"]);
                }
                // lbl_DelivPrice must hold an integer string, which bindRecInfo sets or defaults
                // to "0"; otherwise the conversion throws into the catch below.
                tempPrice=System.Convert.ToInt64(this.lbl_DelivPrice.Text)+tempPrice;
                lbl_TotalPrice.Text = CDate.ChangeStringToMoneyFa(tempPrice.ToString());
                // "-" stays only when no receipt id is loaded. LinkButton3_Click converts this
                // label to an int, so receipt edits succeed only after bindFishPaied has found a
                // row.
                lbl_HidFIshID.Text="-";
                // Payment type "2" is payment on delivery, "3" is a bank receipt and "1" is
                // online. Each selects a MultiView2 view and loads that payment's details; any
                // other value leaves the view unchanged.
                switch (DTable.Rows[0]["PaymentType"].ToString())
                {
                    case "2":
                        LB_PType.Text = "پرداخت در زمان تحویل";
                        this.MultiView2.ActiveViewIndex = 0;
                        lbl_HidFIshID.Text = string.Empty;
                        break;
                    case "3":
                        LB_PType.Text = "پرداخت با فیش بانکی";
                        this.MultiView2.ActiveViewIndex = 1;
                        bindFishPaied();
                        break;
                    case "1":
                        LB_PType.Text = "پرداخت آنلاین";
                        this.MultiView2.ActiveViewIndex = 2;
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

    /// <summary>
    /// Shows the reservation and reference numbers from the first online-payment row for this
    /// account and order.
    /// </summary>
    private void bindOnlinePaied()
    {
        this.BTable = this.BankClass.GetPaymentForAdmin(lbl_HidAccountID.Text, lbl_HidOrderGuID.Text);
        if (this.BTable.Rows.Count > 0)
        {
            this.txb_ResNum.Text = BTable.Rows[0]["ResNum"].ToString();
            this.txb_RefNum.Text = BTable.Rows[0]["RefNum"].ToString();
            this.MultiView2.ActiveViewIndex = 2;
        }
    }

    /// <summary>
    /// Loads the first bank-receipt row for the order into the edit fields and keeps its id for
    /// LinkButton3_Click. The RB_Status index is passed through to the query.
    /// </summary>
    private void bindFishPaied()
    {
        DTable = FishClass.GetFishItemsForAdmin(
            lbl_HidAccountID.Text, lbl_HidOrderGuID.Text,RB_Status.SelectedIndex);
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

    #endregion

    #region Online Payment
    protected void ImgBtn_PayOnline_Click(object sender, ImageClickEventArgs e)
    {
    }
    /// <summary>
    /// Records a bank receipt from the form fields for the current user and lbl_HidOrderGID. It
    /// then updates the card with status value 2, clears the session order GUID and redirects away.
    /// </summary>
    protected void ImgBtn_PayAfter_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            ClsDate CD = new ClsDate();
            string CurrentPersianTime = CD.GetPersianDate();
            FishClass.InsertNewFishPaid(
                GetCurrentUserID(),
                this.lbl_HidOrderGID.Text,
                this.txb_BankName.Text, null,
                this.txb_BranchName.Text,
                this.txb_FishNo.Text,
                this.txb_PersonName.Text, null,
                System.DateTime.Now, CurrentPersianTime, 0L, 0f, 0,
                getLanguageID (), 
                this.txb_DescFish.Text
                );
            CardClass.Update_AfterFishSubmit(GetCurrentUserID(), lbl_HidOrderGID.Text,getLanguageID (), 2);
            Session["OrderGuID"] = null;
            Response.Redirect("default.aspx?current=success&shgfjkutyisk=do");
        }
        catch (System.Exception ex)
        {
            this.ShowMessage(ex.Message, MessageType.Error);
        }
    }
    #endregion


    /// <summary>
    /// Converts the selected Persian from and to dates to DateTime values and filters the list by
    /// carddate. An invalid date, such as day 31 in a 30-day month, throws in the constructor and
    /// is swallowed, leaving the list unchanged.
    /// </summary>
    protected void ImageBtn_Search_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            DateTime _dtpFrom = new DateTime(
                System.Convert.ToInt32(Drp_YearFrom.SelectedValue),
                System.Convert.ToInt32(Drp_MonthFrom.SelectedValue),
                System.Convert.ToInt32(Drp_DayFrom.SelectedValue),
                pc);

            DateTime _dtpTo = new DateTime(
                  System.Convert.ToInt32(Drp_YearTo.SelectedValue),
                  System.Convert.ToInt32(Drp_MonthTo.SelectedValue),
                  System.Convert.ToInt32(Drp_DayTo.SelectedValue),
                  pc);
            // Formatting with the invariant culture yields Gregorian "dd/MM/yyyy", which Reverse
            // turns into "yyyy/MM/dd". For example, "21/03/2024" becomes "2024/03/21", so the
            // string comparison follows date order.
            string From = Reverse(_dtpFrom.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            string fromto = Reverse(_dtpTo.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
            string condition = "( carddate>='" + From + "' and carddate<='" + fromto + "' )";
            BindGrid(Convert.ToInt32(RB_Status.SelectedValue), condition);
        }
        catch { }
    }

    /// <summary>
    /// Reverses the three '/'-separated parts; input with fewer than three parts throws
    /// IndexOutOfRangeException.
    /// </summary>
    public string Reverse(string text)
    {
        string[] x = text.Split('/');
        return (x[2] + "/" + x[1] + "/" + x[0]);
    }

    /// <summary>
    /// Clears the text search, resets the date selectors to today and shows the unfiltered list.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        Txb_Search.Text = string.Empty;
        setdate();
        BindGrid(Convert.ToInt32(RB_Status.SelectedValue), string.Empty);

        MultiView1.ActiveViewIndex = 0;
    }
    /// <summary>
    /// Saves the edited receipt fields against the id stored by bindFishPaied. A "-" or empty id
    /// fails conversion, and the error message is shown.
    /// </summary>
    protected void LinkButton3_Click(object sender, EventArgs e)
    {
        try
        {
            FishClass.UpdateFishItems(
                txb_BankName.Text,
                txb_BranchName.Text,
                txb_FishNo.Text,
                txb_PersonName.Text,
                txb_DescFish.Text,
                Convert.ToInt32(lbl_HidFIshID.Text));
            ShowMessage("اطلاعات فیش با موفقیت تغییر یافت", MessageType.FinalAction);

        }
        catch (System.Exception ex)
        {
            ShowMessage(ex.Message, MessageType.Error);
        }
    }
    /// <summary>
    /// Only data rows get the "row" CSS class; header, footer and pager rows keep their own
    /// styling.
    /// </summary>
    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
            e.Row.CssClass = "row";

    }
}
}
