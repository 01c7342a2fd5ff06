using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace RAD{
    /// <summary>
    /// Data access for the shop's CMS settings. Every call goes through the stored procedure
    /// SP_TSettingCms, and every call passes the current shop ID, so reads and writes are scoped to
    /// one shop.
    /// </summary>
    public class Company{
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();
        /// <summary>
        /// Sends the same OperationType 6 and the same parameters as Get_Items, so both return the
        /// same result. Any difference between them has to come from how callers use the table.
        /// </summary>
        public DataTable Get_ItemsForMail(int Lang)
        {
            DataTable dt;
            SqlParameter[] parm ={
                dal.MakeParam("@OperationType",  SqlDbType.Int,  6, null),
                dal.MakeParam("@Lang",  SqlDbType.Int, Lang, null),
                dal.MakeParam("@ShopID",  SqlDbType.Int, GeneralFunc.GetShopID(), null)
            };
            dt = dal.ExecSpDt("SP_TSettingCms", parm);
            return dt;
        }

        public DataTable Get_Items(int Lang)
        {
            DataTable dt;
            SqlParameter[] parm ={
                dal.MakeParam("@OperationType",  SqlDbType.Int,  6, null),
                dal.MakeParam("@Lang",  SqlDbType.Int, Lang, null),
                dal.MakeParam("@ShopID",  SqlDbType.Int, GeneralFunc.GetShopID(), null)
            };
            dt = dal.ExecSpDt("SP_TSettingCms", parm);
            return dt;
        }

        /// <summary>
        /// Writes the whole settings record in one call with OperationType 1. No field is optional:
        /// every argument is sent, so leaving a value blank overwrites the stored one. String
        /// parameters go as NVarChar so non-Latin text such as the Persian UI strings keeps its
        /// characters.
        /// </summary>
        public void InsertUpdate(string Fax,string Mobile,string CoAddress,string Tel,
            string CoDomain,string CoDesc,int Lang,int Status,string CoTitle,string Email,string Keyword,
            string CoName,string AdminName,string Logo,int id, string Description, string PageTitle,int NewsImgW,int AdsImgW,
            int NewsHomeCount, int RegWelcomeEmail, string RegWelcomeMsg, int GallImgW, int GallColCount 
            )
        {
                // Parameters are matched by name, not by position. Their order here does not
                // matter, but each name must match a parameter of the procedure.
                SqlParameter[] parm ={
                    dal.MakeParam("@OperationType",  SqlDbType.Int,	1, null),
                    dal.MakeParam("@Lang",  SqlDbType.Int,Lang, null),
                    dal.MakeParam("@ShopID",  SqlDbType.Int,GeneralFunc.GetShopID(), null),
                    dal.MakeParam("@Fax",  SqlDbType.NVarChar, Fax, null),
                    dal.MakeParam("@Mobile",  SqlDbType.NVarChar,Mobile, null),
                    dal.MakeParam("@CoAddress",  SqlDbType.NVarChar, CoAddress, null),
                    dal.MakeParam("@Tel",  SqlDbType.NVarChar,Tel, null),
                    dal.MakeParam("@CoDomain",  SqlDbType.NVarChar, CoDomain, null),
                    dal.MakeParam("@CoDesc",  SqlDbType.NVarChar,CoDesc, null),
                    dal.MakeParam("@Status",  SqlDbType.Int	,Status, null),
                    dal.MakeParam("@CoTitle",  SqlDbType.NVarChar, CoTitle, null),
                    dal.MakeParam("@Email",  SqlDbType.NVarChar,Email, null),
                    dal.MakeParam("@Description",  SqlDbType.NVarChar,Description,null),
                    dal.MakeParam("@Keyword",  SqlDbType.NVarChar, Keyword, null),
                    dal.MakeParam("@CoName",  SqlDbType.NVarChar,CoName, null),
                    dal.MakeParam("@AdminName",  SqlDbType.NVarChar, AdminName, null),
                    dal.MakeParam("@Logo",  SqlDbType.NVarChar,Logo, null),
                    dal.MakeParam("@id",  SqlDbType.Int,id, null),
                    dal.MakeParam("@PageTitle",  SqlDbType.NVarChar,PageTitle, null),
                    dal.MakeParam("@NewsImgW",  SqlDbType.Int,NewsImgW, null),
                    dal.MakeParam("@AdsImgW",  SqlDbType.Int,AdsImgW, null),
                    dal.MakeParam("@NewsHomeCount",  SqlDbType.Int,NewsHomeCount, null),
                    dal.MakeParam("@RegWelcomeEmail",  SqlDbType.Int,RegWelcomeEmail, null),
                    dal.MakeParam("@RegWelcomeMsg",  SqlDbType.NVarChar,RegWelcomeMsg, null),
                    dal.MakeParam("@GallImgW",  SqlDbType.Int	,GallImgW, null),
                    dal.MakeParam("@GallColCount",  SqlDbType.Int,GallColCount, null)
                };
                dal.ExecSp("SP_TSettingCms", parm);
        }
    }
}
