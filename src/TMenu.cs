/*
 * Wraps the shop's menu operations around one stored procedure, SP_TMenu, picking the action by
 * the integer @OperationType that each method sends. Read methods pass the language and the shop
 * ID plus an optional filter such as a type, a permission string, a parent or a menu ID. They
 * return either a DataSet or a single DataTable, depending on whether they call ExecSpDs or
 * ExecSpDt. Write methods fill a fixed-size parameter array and call ExecSp without reading a
 * result. No state carries between calls: the shop ID is fetched from GeneralFunc.GetShopID() each
 * time, so the methods can be called in any order.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class TMenu
    {

        /// <summary>
        /// Helper that builds every SqlParameter through MakeParam and runs SP_TMenu for all
        /// methods of the instance.
        /// </summary>
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();


        //----Gets Menu items---
        public DataSet GetAllItems(int Lang)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[3];
            // Operation 6 sends only language and shop, the broadest read in this class.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            // ExecSpDs returns a DataSet, so callers must pick the table they need from it, for
            // example Tables[0].
            return dal.ExecSpDs("SP_TMenu", parameters);
        }

        public DataTable GetAllItemsForAdminGrid(int Lang)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[3];
            // Operation 20 takes the same inputs as GetAllItems but is read through ExecSpDt, so
            // the caller receives a DataTable instead of a DataSet.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 20, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TMenu", parameters);
        }

        public DataTable GetAllItemsForAdminGridByType(int Lang, int mType1, int mType2, int mType3, int mType4)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[7];
            // Operation 21 always sends all four type values, so a caller that wants fewer types
            // must still fill every slot; how the procedure treats repeated or zero values decides
            // the result.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 21, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            parameters[3] = dal.MakeParam("@mType1", SqlDbType.Int, mType1, null);
            parameters[4] = dal.MakeParam("@mType2", SqlDbType.Int, mType2, null);
            parameters[5] = dal.MakeParam("@mType3", SqlDbType.Int, mType3, null);
            parameters[6] = dal.MakeParam("@mType4", SqlDbType.Int, mType4, null);

            return dal.ExecSpDt("SP_TMenu", parameters);
        }

        public DataSet GetAllItemsByType(int Lang, int Type)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[4];
            // Operation 11 narrows the read by one Type value.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            parameters[3] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);

            return dal.ExecSpDs("SP_TMenu", parameters);
        }

        public DataSet GetAllItemsByPermission(int Lang, string Permission)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[4];
            // Operation 12 forwards the permission string unchanged as NVarChar; its format must
            // match whatever the procedure compares it with.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 12, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            parameters[3] = dal.MakeParam("@Permission", SqlDbType.NVarChar, Permission, null);

            return dal.ExecSpDs("SP_TMenu", parameters);
        }

        public DataSet GetAllItemsByPermission_Top(int Lang, string Permission)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[4];
            // Operation 13 sends the same inputs as GetAllItemsByPermission; only the operation
            // code differs.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 13, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            parameters[3] = dal.MakeParam("@Permission", SqlDbType.NVarChar, Permission, null);

            return dal.ExecSpDs("SP_TMenu", parameters);
        }

        public DataSet GetAllItemsByPermission_TopRP(int Lang)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[3];
            // Unlike operations 12 and 13, operation 15 sends no @Permission, only language and
            // shop.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 15, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            return dal.ExecSpDs("SP_TMenu", parameters);
        }

        public DataSet GetAllItemsByPermission_RP(int Lang)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[3];
            // Operation 16 likewise sends no @Permission, only language and shop.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 16, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            return dal.ExecSpDs("SP_TMenu", parameters);
        }

        public DataTable GetCategoryProds(int Lang)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[3];
            // Operation 10 with language and shop, returned through ExecSpDt as a DataTable.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 10, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TMenu", parameters);
        }

        public DataSet GetParentItemsByPermission(int Lang, string Permission, int ParentId)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[5];
            // Operation 9 is the only read that sends both a permission string and a parent ID.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            parameters[3] = dal.MakeParam("@Permission", SqlDbType.NVarChar, Permission, null);
            parameters[4] = dal.MakeParam("@ParentId", SqlDbType.Int, ParentId, null);

            return dal.ExecSpDs("SP_TMenu", parameters);
        }
        public DataSet GetParentItemsByMenuID(int Lang, int ParentId)
        {
            // Call stored procedure to fetch all items in table
            SqlParameter[] parameters = new SqlParameter[4];
            // Operation 19 filters by ParentId alone, without any permission string.
            parameters[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 19, null);
            parameters[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            parameters[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            parameters[3] = dal.MakeParam("@ParentId", SqlDbType.Int, ParentId, null);

            return dal.ExecSpDs("SP_TMenu", parameters);
        }

        public DataTable GetTypeByID(int MenuID)
        {

            //----Add Parameters To Command Object-----
            SqlParameter[] Params = new SqlParameter[3];
            // Operation 7 is the only call in this class that omits @Lang; it sends just the menu
            // ID and the shop.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            Params[1] = dal.MakeParam("@MenuID", SqlDbType.Int, MenuID, null);
            Params[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TMenu", Params);
        }

        public DataTable GetMenuByID(int Lang, int MenuID)
        {

            //----Add Parameters To Command Object-----
            SqlParameter[] Params = new SqlParameter[4];
            // Operation 3 reads by MenuID and language into a DataTable, so a caller wanting the
            // single item should check Rows.Count before reading Rows[0].
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@MenuID", SqlDbType.Int, MenuID, null);
            Params[3] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            return dal.ExecSpDt("SP_TMenu", Params);

        }

        //-----Delete Menu items---
        public void DeleteMenuByID(int Lang, int MenuID)
        {

            //----Add Parameters To Command Object-----
            SqlParameter[] Params = new SqlParameter[4];
            // Operation 2 removes by MenuID, with language and shop sent alongside; no result is
            // read back from ExecSp.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@MenuID", SqlDbType.Int, MenuID, null);
            Params[3] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);

            dal.ExecSp("SP_TMenu", Params);

        }

        //-----Insert Menu items---
        public void InsertNewItem(int Lang, int Type, string Text, string Description, int ParentID, int Priority, int Status, string Url, string Target, string Permission, int ShowHeader, int ShowFooter, string smallpic, int ShowInCatg)
        {

            //----Add Parameters To Command Object-----
            SqlParameter[] Params = new SqlParameter[16];
            // Sixteen parameters under operation 1: Text, Description, Url, Target, Permission and
            // SmallPic go as NVarChar, while Type, ParentID, Priority, Status and the ShowHeader,
            // ShowFooter and ShowInCatg flags go as Int. No @MenuID is among them, the one
            // difference from the parameters of UpdateMenuItems.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);
            Params[3] = dal.MakeParam("@Text", SqlDbType.NVarChar, Text, null);
            Params[4] = dal.MakeParam("@Description", SqlDbType.NVarChar, Description, null);
            Params[5] = dal.MakeParam("@ParentID", SqlDbType.Int, ParentID, null);
            Params[6] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            Params[7] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            Params[8] = dal.MakeParam("@Url", SqlDbType.NVarChar, Url, null);
            Params[9] = dal.MakeParam("@Target", SqlDbType.NVarChar, Target, null);
            Params[10] = dal.MakeParam("@Permission", SqlDbType.NVarChar, Permission, null);
            Params[11] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            Params[12] = dal.MakeParam("@ShowHeader", SqlDbType.Int, ShowHeader, null);
            Params[13] = dal.MakeParam("@ShowFooter", SqlDbType.Int, ShowFooter, null);
            // The smallpic argument is sent under the name @SmallPic.
            Params[14] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, smallpic, null);
            Params[15] = dal.MakeParam("@ShowInCatg", SqlDbType.Int, ShowInCatg, null);

            dal.ExecSp("SP_TMenu", Params);
        }

        //-----Update Menu items---
        public void UpdateMenuItems(int Lang, int Type, string Text, string Description, int ParentID, int Priority, int Status, string Url, string Target, string Permission, int MenuID, int ShowHeader, int ShowFooter, string smallpic, int ShowInCatg)
        {
            //----Add Parameters To Command Object-----
            SqlParameter[] Params = new SqlParameter[17];
            // Reuses operation 1 from InsertNewItem with the same values plus @MenuID, making
            // seventeen parameters; every field must be supplied again even when only one of them
            // changes.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@Type", SqlDbType.Int, Type, null);
            Params[3] = dal.MakeParam("@Text", SqlDbType.NVarChar, Text, null);
            Params[4] = dal.MakeParam("@Description", SqlDbType.NVarChar, Description, null);
            Params[5] = dal.MakeParam("@ParentID", SqlDbType.Int, ParentID, null);
            Params[6] = dal.MakeParam("@Priority", SqlDbType.Int, Priority, null);
            Params[7] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            Params[8] = dal.MakeParam("@Url", SqlDbType.NVarChar, Url, null);
            Params[9] = dal.MakeParam("@Target", SqlDbType.NVarChar, Target, null);
            Params[10] = dal.MakeParam("@Permission", SqlDbType.NVarChar, Permission, null);
            Params[11] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            Params[12] = dal.MakeParam("@MenuID", SqlDbType.Int, MenuID, null);
            Params[13] = dal.MakeParam("@ShowHeader", SqlDbType.Int, ShowHeader, null);
            Params[14] = dal.MakeParam("@ShowFooter", SqlDbType.Int, ShowFooter, null);
            Params[15] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, smallpic, null);
            Params[16] = dal.MakeParam("@ShowInCatg", SqlDbType.Int, ShowInCatg, null);
            dal.ExecSp("SP_TMenu", Params);

        }

        //-----Update Menu items---
        public void ChildNodesStatusUpdate(int Lang, int MenuId, int Status)
        {
            //----Add Parameters To Command Object-----
            SqlParameter[] Params = new SqlParameter[5];
            // Operation 18 passes only the menu ID and one Status value with language and shop,
            // none of the other fields that UpdateMenuItems requires.
            Params[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 18, null);
            Params[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Params[2] = dal.MakeParam("@MenuId", SqlDbType.Int, MenuId, null);
            Params[3] = dal.MakeParam("@Status", SqlDbType.Int, Status, null);
            Params[4] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TMenu", Params);

        }

    }
}
