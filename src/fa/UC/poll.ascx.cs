/*
 * Shows the current home-page poll for the site language and lets a browser vote once, counting
 * the vote directly in the database. setView reads one poll row, builds up to ten answer choices
 * and disables voting when the shop's cookie already records this poll. btnVote_Click adds one to
 * the chosen answer's counter column, writes that cookie for seven days and switches to the
 * thank-you view. The shop id and poll id pass between the two in hidden fields.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using MySqlConnector;

namespace RAD.fa.UC
{
    public class poll : RAD.BaseClass.UnSecureForm
    {
        #region controls
        protected MultiView MultiView1;
        protected View ViewList;
        protected Label lblQuestion;
        protected RadioButtonList rb_Answers;
        protected Button btnVote;
        protected View ViewThx;
        protected Label lblThx;
        protected HyperLink hlResult;
        protected HiddenField HFShopID;
        protected HiddenField HF_ID;
        #endregion
        #region declaraion
        TPoll clsPoll = new TPoll();
        DataTable dataTable = new DataTable();
        /// <summary>
        /// The poll id is appended to this to form the results link.
        /// </summary>
        string viewResultURL = "~\\fa\\pollResult.aspx?pollid=";
        /// <summary>
        /// Read when the control is created, so a missing RadeShopConnectionString entry throws
        /// before any handler runs.
        /// </summary>
        string StrSql = System.Configuration.ConfigurationManager.ConnectionStrings["RadeShopConnectionString"].ConnectionString;
        #endregion
        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                    Generals gnrls = new Generals();
                    // Stored before setView, which uses it as the cookie name, so each shop keeps
                    // its own voting record.
                    this.HFShopID.Value = gnrls.GetShopID().ToString() ;
                    this.setView();
                }
            }
            catch { }
        }
        #endregion

        #region setView
        /// <summary>
        /// Uses only the first returned row. On an error it shows the message and still selects the
        /// question view.
        /// </summary>
        void setView()
        {
            try
            {
                dataTable = clsPoll.GetPoll_Home(this.getLanguageID());
                if (dataTable.Rows.Count > 0)
                {
                    MultiView1.ActiveViewIndex = 0;
                    this.HF_ID.Value = dataTable.Rows[0]["PollID"].ToString();
                    this.hlResult.NavigateUrl = viewResultURL + HF_ID.Value;
                    // A cookie named after the shop that holds a VotingNo key for this poll marks
                    // the browser as having voted. Only the button and the choices are disabled;
                    // the results link stays.
                    HttpCookie cookie = Request.Cookies[this.HFShopID.Value];
                    if (cookie != null && cookie["VotingNo" + HF_ID.Value] != null)
                    {
                        btnVote.Visible = false;
                        rb_Answers.Enabled = false;
                    }
                    else
                    {
                        btnVote.Visible = true;
                        rb_Answers.Enabled = true;
                    }
                    lblQuestion.Text = dataTable.Rows[0]["Question"].ToString();
                    lblThx.Text = dataTable.Rows[0]["PollMessage"].ToString();
                    int sum = 0;
                    rb_Answers.Items.Clear();
                    ListItem item;
                    // Each non-empty AnswerN becomes a choice whose value is N, which
                    // btnVote_Click turns back into the CountAnswerN column. Blank answers are
                    // skipped and their counts are left out of the total. With Answer1, Answer2
                    // and Answer4 filled and counts 3, 5 and 2, the values are 1, 2 and 4 and the
                    // link shows 10 votes.
                    if (dataTable.Rows[0]["Answer1"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer1"].ToString(), "1");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer1"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer2"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer2"].ToString(), "2");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer2"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer3"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer3"].ToString(), "3");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer3"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer4"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer4"].ToString(), "4");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer4"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer5"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer5"].ToString(), "5");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer5"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer6"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer6"].ToString(), "6");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer6"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer7"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer7"].ToString(), "7");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer7"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer8"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer8"].ToString(), "8");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer8"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer9"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer9"].ToString(), "9");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer9"]);
                        rb_Answers.Items.Add(item);
                    }

                    if (dataTable.Rows[0]["Answer10"].ToString() != string.Empty)
                    {
                        item = new ListItem(dataTable.Rows[0]["Answer10"].ToString(), "10");
                        sum += Convert.ToInt32(dataTable.Rows[0]["CountAnswer10"]);
                        rb_Answers.Items.Add(item);
                    }
                    this.hlResult.Text = string.Format("مشاهده نتایج (کل آراء={0})", sum.ToString());
                }
                else
                {
                    // Index -1 hides every view when no poll is returned.
                    this.MultiView1.ActiveViewIndex = -1;
                    this.hlResult.Visible = false;
                    this.btnVote.Visible = false;
                }
            }
            catch (Exception exp)
            {
                ShowMessage(exp.Message, RAD.BaseClass.MessageType.Error);
                MultiView1.ActiveViewIndex = 0;
            }
        }
        #endregion

        #region btnVote_Click
        /// <summary>
        /// With nothing selected, SelectedValue is empty and the conversion throws, so the click
        /// does nothing. Because the value is parsed to an integer first, the column name built
        /// below is always CountAnswer followed by a number.
        /// </summary>
        protected void btnVote_Click(object sender, EventArgs e)
        {
            try
            {
                int SelectedIndex = Convert.ToInt32(this.rb_Answers.SelectedValue);
                string VotingIndex = "CountAnswer" + SelectedIndex.ToString();
                // The increment happens inside the single UPDATE, so the count rises from the
                // stored value, not from what the page read.
                string QStr = "update  TPoll SET " + VotingIndex + "=" + VotingIndex + "+1 where PollID = @PollID";
                MySqlConnection Cn = new MySqlConnection(StrSql);
                MySqlCommand Cmnd = new MySqlCommand(QStr, Cn);
                Cmnd.Parameters.AddWithValue("@PollID", Convert.ToInt32(HF_ID.Value));
                Cn.Open();
                Cmnd.ExecuteNonQuery();
                Cn.Close();
                // A freshly built cookie carries only this poll's key and lasts seven days, after
                // which this browser can vote again.
                HttpCookie cookie = new HttpCookie(this.HFShopID.Value);
                cookie["VotingNo" + HF_ID.Value] = "Voted";
                cookie.Expires = DateTime.Now.AddDays(7);
                Response.Cookies.Add(cookie);

                // Index 1 is the thank-you view, whose text setView loaded from PollMessage.
                MultiView1.ActiveViewIndex = 1;
            }
            catch { }
        }
        #endregion
    }
}
