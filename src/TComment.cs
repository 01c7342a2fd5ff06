/*
 * Handles order comments through the SP_TComments procedure, where an @OperationType number
 * selects each action and BaseDAL builds the parameters and runs the call. InsertNew,
 * GetCountNewComments and GetAll_Comments add the current shop id from Generals. The other methods
 * send only the operation code and, where present, an Id or OrderGID key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace RAD
{
	public class TComment
	{
		#region [ Variables ]
		BaseDAL dal = new BaseDAL();
		DataTable dt = new DataTable();
		Generals GeneralFunc = new Generals();
        #endregion [ Variables ]

		#region [ Funcntions ]
		public void InsertNew(String SenderId, String Comment, String OrderGID, Int32 lang)
		{
			SqlParameter[] parms = new SqlParameter[7];
			parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            parms[1] = dal.MakeParam("@SenderId", SqlDbType.NVarChar, SenderId, null);
            parms[2] = dal.MakeParam("@Comment", SqlDbType.NVarChar, Comment, null);
            parms[3] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            parms[4] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            parms[5] = dal.MakeParam("@IsRead", SqlDbType.Int, 0, null);
			parms[6] = dal.MakeParam("@Lang", SqlDbType.Int, 0, null);

            dal.ExecSp("SP_TComments", parms);	
		}
		/// <summary>
		/// Operation code 7 with the comment Id; the method returns whatever table the procedure
		/// produces for that call.
		/// </summary>
		public DataTable Update_ReadComments(int Id)
		{
			SqlParameter[] parms = new SqlParameter[2];
			parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
			parms[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
			return dal.ExecSpDt("SP_TComments", parms);		
		}
		public DataTable GetCommByGUID(String OrderGID)
		{
			SqlParameter[] parms = new SqlParameter[2];
			parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 4, null);
            parms[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
			return dal.ExecSpDt("SP_TComments", parms);	
		}
        /// <summary>
        /// Sends only operation code 6, with no shop id or key.
        /// </summary>
        public DataTable GetComments()
		{
			SqlParameter[] parms = new SqlParameter[1];
			parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
			return dal.ExecSpDt("SP_TComments", parms);
		}

        /// <summary>
        /// Returns the first cell of the first row as text. An empty result throws on Rows[0], and
        /// a DBNull cell becomes an empty string.
        /// </summary>
        public string GetCountNewComments()
        {
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            parms[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            return dal.ExecSpDt("SP_TComments", parms).Rows[0][0].ToString();
        }


        /// <summary>
        /// IsRead is forwarded unchanged with operation code 9. InsertNew always stores 0 in that
        /// field, which ties the two methods together.
        /// </summary>
        public DataTable GetAll_Comments(Int32 IsRead)
        {
            SqlParameter[] parms = new SqlParameter[3];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            parms[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            parms[2] = dal.MakeParam("@IsRead", SqlDbType.Int, IsRead, null);
            return dal.ExecSpDt("SP_TComments", parms);

        }
        /// <summary>
        /// Operation code 2 with the Id only; no shop id is sent.
        /// </summary>
        public void DelById(int Id)
        {
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            parms[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TComments", parms);	
        }
        public DataTable GetCommnetsById(int Id)
        {
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            parms[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            return dal.ExecSpDt("SP_TComments", parms);	
        }
		#endregion [ Funcntions ]
	}
}
