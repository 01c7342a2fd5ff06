/*
 * Runs product reads and writes for the current shop. Each public method fills a SqlParameter
 * array through the shared BaseDAL helper and hands it to a stored procedure. Most calls go to
 * SP_TProduct, where an @OperationType number picks the action. Get_Finder_Products and
 * Get_Available_Prods call their own procedures and send no operation code. Writes use ExecSp and
 * discard any result, while lookups use ExecSpDt and return its DataTable as is. Every method
 * except Get_UnCode adds @ShopID from Generals.GetShopID when it runs, and nothing carries over
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
namespace RAD
{
	public class Product
	{
		/// <summary>
		/// One helper instance per Product object, used by every method both to build parameters
		/// and to execute the procedure.
		/// </summary>
		BaseDAL dal = new BaseDAL();
		DataTable dt = new DataTable();
		/// <summary>
		/// The shop id is not stored here; each method calls GetShopID while building its
		/// parameters, so it always uses the value current at call time.
		/// </summary>
		Generals GeneralFunc = new Generals();

		/// <summary>
		/// Sends operation code 2 with the numeric product id; Delete_ProdBy_GUID reaches the same
		/// procedure with code 6 and a GUID string instead.
		/// </summary>
		public void Delete_ProdByID(Int64 ProductId)
		{
			// The array length equals the number of slots filled; a larger size would leave a null
			// element in what is passed to ExecSp.
			SqlParameter[] parms=new SqlParameter[3];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,2,null);
			parms[1]=dal.MakeParam("@ProductId",SqlDbType.BigInt,ProductId,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dal.ExecSp("SP_TProduct",parms);
		}

        /// <summary>
        /// Operation code 12 with the id and the new Priority value. No other product field
        /// travels, so only the procedure decides what else changes.
        /// </summary>
        public void Update_Priority(Int64 ProductId,Int32 Priority)
        {
			SqlParameter[] parms=new SqlParameter[4];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,12,null);
			parms[1]=dal.MakeParam("@ProductId",SqlDbType.BigInt,ProductId,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			parms[3]=dal.MakeParam("@Priority",SqlDbType.Int,Priority,null);
			dal.ExecSp("SP_TProduct",parms);
		}

        /// <summary>
        /// Operation code 15 keys the row by the numeric ProductId and sends both the GUID and the
        /// Category as NVarChar values.
        /// </summary>
        public void Update_ProductGUID(String ProductGuID, long ProductId,String Category)
        {
			SqlParameter[] parms=new SqlParameter[5];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,15,null);
			parms[1]=dal.MakeParam("@ProductId",SqlDbType.BigInt,ProductId,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			parms[3]=dal.MakeParam("@ProductGuID",SqlDbType.NVarChar,ProductGuID,null);
			parms[4]=dal.MakeParam("@Category",SqlDbType.NVarChar,Category,null);
			dal.ExecSp("SP_TProduct",parms);
		}

        public void Delete_ProdBy_GUID(String ProductGUID)
        {
			SqlParameter[] parms=new SqlParameter[3];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,6,null);
			parms[1]=dal.MakeParam("@ProductGuID",SqlDbType.NVarChar,ProductGUID,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dal.ExecSp("SP_TProduct",parms);
		}

        /// <summary>
        /// Operation code 17 sends the GUID and the numeric id together, plus the language, so the
        /// procedure can use either key.
        /// </summary>
        public DataTable Sel_Suggest_Products(String ProductGUID, Int64 ProductID, int Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[5];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,17,null);
			parms[1]=dal.MakeParam("@ProductGuID",SqlDbType.NVarChar,ProductGUID,null);
			parms[2]=dal.MakeParam("@ProductID",SqlDbType.BigInt,ProductID,null);
			parms[3]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
            parms[4] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;		
		}

        public DataTable Get_Finder_Products(String Value,Int32 Lang,int Type)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[4];
			parms[0]=dal.MakeParam("@Value",SqlDbType.NVarChar,Value,null);
			parms[1]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[2]=dal.MakeParam("@Type",SqlDbType.Int,Type,null);
            parms[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_Finder_Product",parms);
			return dt;		
		}

        /// <summary>
        /// The search text goes as an NVarChar parameter value with operation code 11, not spliced
        /// into SQL text, so quotes in Value reach the procedure as data.
        /// </summary>
        public DataTable Get_ProductsSearch(String Value, Int32 Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[4];
			parms[0]=dal.MakeParam("@Value",SqlDbType.NVarChar,Value,null);
			parms[1]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[2]=dal.MakeParam("@OperationType",SqlDbType.Int,11,null);
            parms[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;		
		}

        /// <summary>
        /// Only language and shop are sent, under operation code 18; Get_HomeProducts has the same
        /// shape with code 16.
        /// </summary>
        public DataTable Get_ShowSelected(Int32 Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[3];
			parms[0]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[1]=dal.MakeParam("@OperationType",SqlDbType.Int,18,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;		
		}

        public DataTable Get_HomeProducts(Int32 Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[3];
			parms[0]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[1]=dal.MakeParam("@OperationType",SqlDbType.Int,16,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;		
		}

        /// <summary>
        /// Operation code 3 with the numeric id and shop id, returned as the procedure's table.
        /// </summary>
        public DataTable Get_ProductByID(Int64 ProdID, Int32 Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[3];
			parms[0]=dal.MakeParam("@ProductID",SqlDbType.BigInt,ProdID,null);
            parms[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			parms[2]=dal.MakeParam("@OperationType",SqlDbType.Int,3,null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;		
		}

        /// <summary>
        /// Identical parameters to Get_ProductByGUID except for operation code 8 instead of 7, so
        /// any difference between the two results comes from the procedure.
        /// </summary>
        public DataTable Get_ProductByGUID_Admin(String ProductGUID, Int32 Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[4];
			parms[0]=dal.MakeParam("@ProductGuID",SqlDbType.NVarChar,ProductGUID,null);
			parms[1]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[2]=dal.MakeParam("@OperationType",SqlDbType.Int,8,null);
            parms[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;		
		}

        public DataTable Get_ProductByGUID(String ProductGUID, Int32 Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[4];
			parms[0]=dal.MakeParam("@ProductGuID",SqlDbType.NVarChar,ProductGUID,null);
			parms[1]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[2]=dal.MakeParam("@OperationType",SqlDbType.Int,7,null);
            parms[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;		
		}

        /// <summary>
        /// Operation code 10 with language and shop only. Nothing on this side limits the row
        /// count, so any cap on the number of rows comes from the procedure.
        /// </summary>
        public DataTable Get_AllProds_Top20(Int32 Lang)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[3];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,10,null);
			parms[1]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;
		}

        /// <summary>
        /// Operation code 14 with language, shop and a GUID string.
        /// </summary>
        public DataTable Get_AllProdsByGuID(Int32 Lang, String ProductGuID)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[4];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,14,null);
			parms[1]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
            parms[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			parms[3]=dal.MakeParam("@ProductGuID",SqlDbType.NVarChar,ProductGuID,null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;
		}

        /// <summary>
        /// Sends every product field in one call under operation code 1, with ProductId travelling
        /// alongside the data fields, and returns the single integer the procedure yields.
        /// </summary>
        public int Insert_Update(Int64 PPrice, DateTime ProductDate, String AttachFile,
            String ProductGuID, String SmallDesc, Int32 PLevel, DateTime ExpDate, Int32 Lang,
            String PCode, Int32 Bonus, String Category, Int32 MinCount, String Family, String FullPath,
            String LargePic, String PDate, String Designer, String Name, String SmallPic, String Brand,
            Int32 Active, Int32 ShowHome, Int32 CheckCount, String Comment, Int32 MaxCount, Int32 CurrentCount,
            String OldPrice, Int32 Priority, Int32 ShowSelected, Int32 ShowSales, String Description,
            String Keyword, String PostalLink1, String PostalLink2,Int32 SaleStatus,Int32 TaxId,Int64 ProductId)
        {
			// Slots run from index 0 to 38. Adding a field means enlarging this size and using the
			// next index; otherwise the extra assignment throws IndexOutOfRangeException.
			SqlParameter[] parms=new SqlParameter[39];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,1,null);
			parms[1]=dal.MakeParam("@SaleStatus",SqlDbType.Int,SaleStatus,null);
			// The current price is sent as a BigInt, while OldPrice further down goes as an
			// NVarChar string. Callers therefore pass one as a number and the other as text.
			parms[2]=dal.MakeParam("@PPrice",SqlDbType.BigInt,PPrice,null);
			parms[3]=dal.MakeParam("@ProductDate",SqlDbType.DateTime,ProductDate,null);
			parms[4]=dal.MakeParam("@Priority",SqlDbType.Int,Priority,null);
			parms[5]=dal.MakeParam("@AttachFile",SqlDbType.NVarChar,AttachFile,null);
			parms[6]=dal.MakeParam("@ProductGuID",SqlDbType.NVarChar,ProductGuID,null);
			parms[7]=dal.MakeParam("@SmallDesc",SqlDbType.NVarChar,SmallDesc,null);
			parms[8]=dal.MakeParam("@PLevel",SqlDbType.Int,PLevel,null);
			parms[9]=dal.MakeParam("@ExpDate",SqlDbType.DateTime,ExpDate,null);
			parms[10]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[11]=dal.MakeParam("@OldPrice",SqlDbType.NVarChar,OldPrice,null);
			parms[12]=dal.MakeParam("@PCode",SqlDbType.NVarChar,PCode,null);
			parms[13]=dal.MakeParam("@ShowSales",SqlDbType.Int,ShowSales,null);
			parms[14]=dal.MakeParam("@Bonus",SqlDbType.Int,Bonus,null);
			parms[15]=dal.MakeParam("@Category",SqlDbType.NVarChar,Category,null);
			parms[16]=dal.MakeParam("@MinCount",SqlDbType.Int,MinCount,null);
			parms[17]=dal.MakeParam("@ShowSelected",SqlDbType.Int,ShowSelected,null);
			parms[18]=dal.MakeParam("@Family",SqlDbType.NVarChar,Family,null);
			parms[19]=dal.MakeParam("@FullPath",SqlDbType.NVarChar,FullPath,null);
			parms[20]=dal.MakeParam("@LargePic",SqlDbType.NVarChar,LargePic,null);
            parms[21] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			parms[22]=dal.MakeParam("@PDate",SqlDbType.NVarChar,PDate,null);
			parms[23]=dal.MakeParam("@Designer",SqlDbType.NVarChar,Designer,null);
			parms[24]=dal.MakeParam("@Name",SqlDbType.NVarChar,Name,null);
			parms[25]=dal.MakeParam("@SmallPic",SqlDbType.NVarChar,SmallPic,null);
			parms[26]=dal.MakeParam("@Brand",SqlDbType.NVarChar,Brand,null);
			parms[27]=dal.MakeParam("@Active",SqlDbType.Int,Active,null);
			parms[28]=dal.MakeParam("@ShowHome",SqlDbType.Int,ShowHome,null);
			parms[29]=dal.MakeParam("@CheckCount",SqlDbType.Int,CheckCount,null);
			// Comment is the only value typed NText; the other text fields are NVarChar.
			parms[30]=dal.MakeParam("@Comment",SqlDbType.NText,Comment,null);
			parms[31]=dal.MakeParam("@MaxCount",SqlDbType.Int,MaxCount,null);
			parms[32]=dal.MakeParam("@CurrentCount",SqlDbType.Int,CurrentCount,null);
			parms[33]=dal.MakeParam("@Description",SqlDbType.NVarChar,Description,null);
			parms[34]=dal.MakeParam("@Keyword",SqlDbType.NVarChar,Keyword,null);
			parms[35]=dal.MakeParam("@PostalLink1",SqlDbType.NVarChar,PostalLink1,null);
			parms[36]=dal.MakeParam("@PostalLink2",SqlDbType.NVarChar,PostalLink2,null);
			parms[37]=dal.MakeParam("@ProductID",SqlDbType.BigInt,ProductId,null);
			parms[38]=dal.MakeParam("@TaxID",SqlDbType.Int,TaxId,null);
			DataTable dt = dal.ExecSpDt("SP_TProduct", parms); ;
			// The result is the first column of the first row. For example, a returned cell
			// holding 57 yields 57. An empty table throws on Rows[0], and a DBNull cell makes
			// Convert.ToInt32 throw InvalidCastException.
			return Convert.ToInt32(dt.Rows[0][0]);
		}

        public DataTable Get_Available_Prods(Int64 ProdID,Int32 Lang,Int32 Switch)
        {
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[4];
			parms[0]=dal.MakeParam("@ProdID",SqlDbType.BigInt,ProdID,null);
			parms[1]=dal.MakeParam("@Lang",SqlDbType.Int,Lang,null);
			parms[2]=dal.MakeParam("@Switch",SqlDbType.Int,Switch,null);
            parms[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_SelProd_ByID",parms);
			return dt;
		}		

		/// <summary>
		/// Operation code 4 with the shop id only, so the result covers whatever that procedure
		/// returns for the whole shop.
		/// </summary>
		public DataTable Get_AllProducts()
		{
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[2];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,4,null);
            parms[1] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt;
		}

		/// <summary>
		/// Unlike every other method here, only the operation code (9) is sent, with no shop id.
		/// The first cell is returned as text: an empty table throws on Rows[0], and a DBNull cell
		/// yields an empty string.
		/// </summary>
		public String Get_UnCode()
		{
			DataTable dt;
			SqlParameter[] parms=new SqlParameter[1];
			parms[0]=dal.MakeParam("@OperationType",SqlDbType.Int,9,null);
			dt=dal.ExecSpDt("SP_TProduct",parms);
			return dt.Rows[0][0].ToString();
		}
	}
}
