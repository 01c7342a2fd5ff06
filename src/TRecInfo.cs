/*
 * Stores and reads order contact records through the SP_TRecInfo procedure. These records carry a
 * name, email, phone, address, free-text RecInfo and a price. Each method picks an action with an
 * @OperationType number and builds its parameters through BaseDAL. Rows are reached either by a
 * numeric Id or by an OrderGID string. Calls keyed by OrderGID, and the insert and update, also
 * carry the current shop id from Generals, while DeletebyId and SelectById send only the Id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace RAD
{
	public class TRecInfo
	{
		#region [ Variables ]
		BaseDAL dal = new BaseDAL();
		DataTable dt = new DataTable();
		Generals GeneralFunc = new Generals();
		#endregion [ Variables ]

		#region [ Funcntions ]
		/// <summary>
		/// This overload adds the language and uses operation code 6; the overload without Lang
		/// uses code 7.
		/// </summary>
		public DataTable GetAllRecInfoByOrderGID(String OrderGID, int Lang)
		{
			SqlParameter[] parms = new SqlParameter[4];
			parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
			parms[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
			parms[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
			parms[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			return dal.ExecSpDt("SP_TRecInfo", parms);
		}

		public DataTable GetAllRecInfoByOrderGID(String OrderGID)
		{
			SqlParameter[] parms = new SqlParameter[3];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            parms[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            parms[2] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
			return dal.ExecSpDt("SP_TRecInfo", parms);
		}


        /// <summary>
        /// Runs through ExecSp, so no table comes back to the caller.
        /// </summary>
        public void Delete_RecInfoByOrderGID(String OrderGID)
        {
            SqlParameter[] parms = new SqlParameter[3];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            parms[1] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TRecInfo", parms);
        }

		/// <summary>
		/// All text fields travel as NVarChar and Price as a BigInt, so the amount is passed as a
		/// whole number.
		/// </summary>
		public void InsertNew(String OrderGID, String RecInfo, String eMail, String Tel, String Address, Int32 Lang, String Name, Int64 Price)
		{
			SqlParameter[] parms = new SqlParameter[10];
			parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            parms[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            parms[3] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
            parms[4] = dal.MakeParam("@RecInfo", SqlDbType.NVarChar, RecInfo, null);
            parms[5] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
            parms[6] = dal.MakeParam("@Tel", SqlDbType.NVarChar, Tel, null);
            parms[7] = dal.MakeParam("@Address", SqlDbType.NVarChar, Address, null);
            parms[8] = dal.MakeParam("@Name", SqlDbType.NVarChar, Name, null);
            parms[9] = dal.MakeParam("@Price", SqlDbType.BigInt, Price, null);
            dal.ExecSp("SP_TRecInfo", parms);	
        }

        /// <summary>
        /// Operation code 2 with only the Id, so no shop id narrows the delete.
        /// </summary>
        public void DeletebyId(int Id)
        {
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            parms[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TRecInfo", parms);	
        }

        /// <summary>
        /// Operation code 3 with only the Id; the matching row, if any, comes back in the returned
        /// table.
        /// </summary>
        public DataTable SelectById(int Id)
        {
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            parms[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            return dal.ExecSpDt("SP_TRecInfo", parms);
        }

        public void UpdateNameById(int Id, String OrderGID, String RecInfo, String eMail, String Tel, String Address, Int32 Lang, String Name, Int64 Price)
        {
			SqlParameter[] parms = new SqlParameter[11];
			parms[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
			parms[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
			parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			parms[3] = dal.MakeParam("@OrderGID", SqlDbType.NVarChar, OrderGID, null);
			parms[4] = dal.MakeParam("@RecInfo", SqlDbType.NVarChar, RecInfo, null);
			parms[5] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
			parms[6] = dal.MakeParam("@Tel", SqlDbType.NVarChar, Tel, null);
			parms[7] = dal.MakeParam("@Address", SqlDbType.NVarChar, Address, null);
			parms[8] = dal.MakeParam("@Name", SqlDbType.NVarChar, Name, null);
			parms[9] = dal.MakeParam("@Price", SqlDbType.BigInt, Price, null);
			parms[10] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
			dal.ExecSp("SP_TRecInfo", parms);	
        }
		#endregion [ Funcntions ]

	}
}
