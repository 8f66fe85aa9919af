/*
 * Data access for orders, line items and member lookups, run against SQL Server through SqlHelper
 * and the shared connection string. The class implements IDbopertion for three model types, so the
 * argument's type selects which Add, Edit, Del and View runs; several of those overloads only
 * throw. Alongside them are plain helpers for XML order lists, stored-procedure order changes and
 * contract checks on T_HeTong. Write methods report success as a bool and catch database errors,
 * some of them saving the message in the model's ErrorMsg.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using Model;
namespace SqlServerTask
{
    /// <summary>
    /// Keeps no fields, so one instance can serve any number of calls across all the interface
    /// overloads.
    /// </summary>
    public class Order : IDbopertion<Db_Orders, DataTable>, IDbopertion<web_memPerson, DataTable>, IDbopertion<Db_LineItem, DataTable>, IDbopertion
    {
        #region IDbopertion<Db_Orders,DataTable> 成员

        public bool Add(Model.Db_Orders obj)
        {
            // Unlike the statements below, a null aOrderID is passed as it is rather than swapped
            // for an empty string.
            SqlParameter[] pars ={
                                     new SqlParameter("@aOrderID",obj.aOrderID),
                                     new SqlParameter("@aConsignee",obj.aConsignee),
                                     new SqlParameter("@aemail",obj.aEmail),
                                     new SqlParameter("@aaddress",obj.aAddress),
                                     new SqlParameter("@asheng",obj.asheng),
                                     new SqlParameter("@acity",obj.acity),
                                     new SqlParameter("@apostcode",obj.aPostCode),
                                     new SqlParameter("@atelphone",obj.aTelPhone),
                                     new SqlParameter("@amobile",obj.aMobile),
                                     new SqlParameter("@apay",obj.aPay),
                                     new SqlParameter("@atotalprice",obj.aTotalPrice),
                                     new SqlParameter("@ProName",obj.ProName),
                                     new SqlParameter("@ProNumber",obj.ProNumber),
                                     new SqlParameter("@Remark",obj.Remark)
			                   };
            try
            {
                // Any exception, not only a SQL error, is caught; its message goes into
                // obj.ErrorMsg and the caller gets false.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "p_order", pars);
                return true;
            }
            catch (Exception ex)
            {
                obj.ErrorMsg = ex.Message;
                return false;
            }
        }
        public bool Edit(Model.Db_Orders obj)
        {
            // Only the state column changes. The affected row count is not read, so an id that
            // matches no row still returns true.
            string strsql = "update db_orders set aorderstate=@aorderstate where aorderid=@aorderid";
            // A null id is sent as an empty string so the parameter always carries a value; it
            // then matches only an order with an empty id.
            SqlParameter[] pars ={
                                     new SqlParameter("@aorderstate",obj.aOrderState),
                                     new SqlParameter("@aorderid",obj.aOrderID ?? "")
			                   };
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, strsql, pars);
                return true;
            }
            catch (Exception ex)
            {
                obj.ErrorMsg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Del(Model.Db_Orders obj)
        {
            string sql = "delete from db_orders where aorderid=@aorderid";
            SqlParameter[] pars ={
                                     new SqlParameter("@aorderid",obj.aOrderID ?? "")
			                   };
            try
            {
                // The order row is deleted first and its line items after, as two separate
                // commands with no transaction.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, sql, pars);
                // If the line-item delete fails, the order row is already gone; false is returned
                // with the message in ErrorMsg.
                try
                {
                    string sql1 = "delete from db_lineitem where aorderid=@aorderid";
                    SqlParameter[] pars1 ={
                                             new SqlParameter("@aorderid",obj.aOrderID ?? "")
			                           };
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, sql1, pars1);
                    return true;
                }
                catch (Exception ex)
                {
                    obj.ErrorMsg = ex.Message;
                    return false;
                }
            }
            catch (Exception ex)
            {
                obj.ErrorMsg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 根据ID查看详细订单
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DataTable View(Model.Db_Orders obj)
        {
            // Reads through the F_OrderView table function; an id that matches nothing gives an
            // empty table rather than null.
            string sql = "select * from F_OrderView(@aorderid)";
            SqlParameter[] pars ={
                                     new SqlParameter("@aorderid",obj.aOrderID ?? "")
			                   };
            // "order" names the table inside the returned DataSet, and only that first table is
            // returned.
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "order", pars).Tables[0];
            return dt;
        }

        public DataTable GetResult()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// 取得会员某个定制状态的订单
        /// </summary>
        /// <param name="account"></param>
        public XmlReader getXmlList(string account)
        {
            // Typed as VarChar of size 50, so the value reaches the procedure as varchar rather
            // than with a type inferred from the string.
            SqlParameter[] pars ={
                                   new SqlParameter("@account",SqlDbType.VarChar,50)
			                  };
            pars[0].Value = account;
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spOrderXmlList", pars);
        }

        /// <summary>
        /// 取得单个订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public XmlReader getXmlDetail(string orderId)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@orderId",SqlDbType.VarChar,50)
			                  };
            pars[0].Value = orderId;
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spOrderXmlDetail", pars);
        }

        /// <summary>
        /// 取得订单明细
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public XmlReader getXmlProDetail(string orderId)
        {
            SqlParameter[] pars ={
                                    new SqlParameter("@orderId",SqlDbType.VarChar,50)
			                      };
            pars[0].Value = orderId;
            // Same pattern as the two readers above, with spOrderXmlProDetail for the order's
            // detail lines.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spOrderXmlProDetail", pars);
        }


        /// <summary>
        /// 修改订单
        /// </summary>
        /// <param name="pars"></param>
        /// <returns></returns>
        public bool updateOrder(SqlParameter[] pars)
        {
            // Only SqlException becomes false; other exception types reach the caller. The caller
            // builds the parameter array, so its names must match the procedure's.
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "updateOrder", pars);
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }
        /// <summary>
        /// 检测合同ID是否有存在，是返回false
        /// </summary>
        public bool checkHeTongID(string HeDongID, string orderID)
        {
            string sql = string.Empty;
            SqlParameter[] pars;
            // With an order id, that order's own contract row is left out of the count. Example:
            // if contract X is held only by order 7, checking X for order 7 counts 0 and returns
            // true, while checking X for any other order counts 1 and returns false.
            if (orderID != null && orderID != "")
            {
                sql = "select count(*) from T_HeTong where  HeDongID=@HeDongID and orderID<>@orderID";
                pars = new SqlParameter[] {
                                   new SqlParameter("@HeDongID",HeDongID ?? ""),
                                   new SqlParameter("@orderID",orderID)
                              };
            }
            else
            {
                sql = "select count(*) from T_HeTong where  HeDongID=@HeDongID";
                pars = new SqlParameter[] {
                                   new SqlParameter("@HeDongID",HeDongID ?? "")
                              };
            }
            int i = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionString, CommandType.Text, sql, pars));
            if (i == 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 添加订单
        /// </summary>
        /// <param name="pars"></param>
        /// <returns></returns>
        public bool addOrder(SqlParameter[] pars)
        {
            // Same handling as updateOrder: only SqlException becomes false.
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "addOrder", pars);
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }
        /// <summary>
        /// 取得合同总数信息
        /// </summary>
        /// <param name="hetong"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public XmlReader getOrderInfo(string hetong, int type)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@hetong",hetong),
                                   new SqlParameter("@type",type)
			                  };
            // hetong and type are sent with types inferred from their values, string and int.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "getOrderInfo", pars);
        }
        /// <summary>
        /// 用合同查帐号密码
        /// </summary>
        /// <param name="htID"></param>
        /// <param name="pwd"></param>
        /// <param name="isOrderID"></param>
        /// <returns></returns>
        public bool checkPWD(string htID, string pwd, bool isOrderID)
        {
            // isOrderID chooses the column, while one parameter name serves both: true gives
            // "PWD=@pwd and OrderID=@htID", false compares HeDongID instead. The password is
            // compared as given, with no hashing here.
            string sql = "select count(*) from T_HeTong where  PWD=@pwd and ";
            if (isOrderID)
                sql += "OrderID=@htID";
            else
                sql += "HeDongID=@htID";
            // htID is trimmed and must not be null, since Trim on null throws; a null pwd becomes
            // an empty string.
            SqlParameter[] pars ={
                                   new SqlParameter("@pwd",pwd ?? ""),
                                   new SqlParameter("@htID",htID.Trim())
			                  };
            // Any count above zero, even several matching rows, gives true.
            int i = Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionString, CommandType.Text, sql, pars));
            if (i == 0)
                return false;
            else
                return true;

        }

        #region IDbopertion<web_memPerson,DataTable> 成员

        public bool Add(Model.web_memPerson obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Edit(Model.web_memPerson obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Del(Model.web_memPerson obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// 根据email查看web_memPerson信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DataTable View(Model.web_memPerson obj)
        {
            // Only these eight columns come back for the given email; a null email is sent as an
            // empty string.
            string sql = "select email,truename,tel,mobil,province,city,address,zipcode from web_memPerson where email=@email";
            SqlParameter[] pars ={
                                   new SqlParameter("@email",obj.email ?? "")
			                  };
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "web_memPerson", pars).Tables[0];
            return dt;
        }
        /// <summary>
        /// 分页获取订单
        /// </summary>
        /// <param name="NewPageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Recordcount"></param>
        /// <returns></returns>
        public DataTable GetList(int NewPageIndex, int PageSize, out int Recordcount)
        {
            SqlParameter[] pars = {
                                      new SqlParameter("@newpageindex",NewPageIndex),
                                      new SqlParameter("@pagesize",PageSize),
			                          new SqlParameter("@recordcount",SqlDbType.BigInt)
			                   };
            // The total record count comes back through this output parameter, which holds its
            // value only after the procedure has run.
            pars[2].Direction = ParameterDirection.Output;
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "get_orders", "order", pars).Tables[0];
            // The bigint output is parsed through its string form into an int. A count above int
            // range, or a DBNull output (whose string is empty), makes int.Parse throw.
            Recordcount = int.Parse(pars[2].Value.ToString());
            return dt;
        }
        #endregion

        #region IDbopertion<Db_LineItem,DataTable> 成员

        public bool Add(Model.Db_LineItem obj)
        {
            // Inserts one line item per call under the given order id; a null order id is sent as
            // an empty string.
            string strsql = "insert into db_lineitem(aorderid,aproductid,aquantity,aprice) values(@aorderid,@aproductid,@aquantity,@aprice)";
            SqlParameter[] pars ={
                                   new SqlParameter("@aorderid",obj.aOrderID ?? ""),
                                   new SqlParameter("@aproductid",obj.aProductID),
                                   new SqlParameter("@aquantity",obj.aQuantity),
                                   new SqlParameter("@aprice",obj.aPrice)
			                  };
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, strsql, pars);
                return true;
            }
            catch
            {
                // Every exception becomes false here, and unlike the order methods no message is
                // kept.
                return false;
            }
        }

        public bool Edit(Model.Db_LineItem obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Del(Model.Db_LineItem obj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// 通过OrderID返回单项订单
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DataTable View(Model.Db_LineItem obj)
        {
            // Reads the order's items through the F_OrderItem table function, returned in a table
            // named "order" just like the order view.
            string sql = "select * from F_OrderItem(@aorderid)";
            SqlParameter[] pars ={
                                   new SqlParameter("@aorderid",obj.aOrderID ?? "")
			                  };
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, sql, "order", pars).Tables[0];
            return dt;
        }

        #endregion
    }
}
