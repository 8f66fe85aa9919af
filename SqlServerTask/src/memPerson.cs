/*
 * Wraps the member stored procedures: email check, registration, login, detail as a
 * Model.memPerson or as XML, update, currency change, single and multi delete, listing, and the
 * state and recommend flags. Each method builds a fresh SqlParameter array and makes one SqlHelper
 * call, so calls share nothing but the connection string. Ids and flags come back through an
 * output parameter that is read after the call. add, update, updateCurrency and the delete and
 * flag methods catch everything and return 0. exists, login, detail, detailXml and list let
 * exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
namespace SqlServerTask
{
    public class memPerson
    {
        /// <summary>
        /// 检测邮箱是否存在
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public bool exists(string email)
        {
            // @bkId is the output that carries the answer back.
            SqlParameter[] pars ={
                                   new SqlParameter("@email",SqlDbType.VarChar,100),
			                        new SqlParameter("@bkId",SqlDbType.Int)
			                  };
            // Values longer than 100 characters are cut to the parameter size before sending.
            pars[0].Value = email;
            pars[1].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonExists", pars);
            // Only an output that reads 1 means the email exists. 0, any other number or an unset
            // output gives false.
            if (pars[1].Value.ToString() == "1")
                return true;
            else
                return false;
        }

        /// <summary>
        /// 会员注册
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public long add(Model.memPerson mdl)
        {
            // These parameters infer their SQL type from the model field types. A null string
            // field leaves its parameter without a value, which the procedure rejects unless it
            // declares a default. The catch below then turns that into 0.
            SqlParameter[] pars ={
                                   new SqlParameter("@email",mdl.email),
			                       new SqlParameter("@userPass",mdl.userPass),
                                   new SqlParameter("@nickName",mdl.nickName),
                                   new SqlParameter("@sex",mdl.sex),
                                   new SqlParameter("@birthYear",mdl.birthYear),
                                   new SqlParameter("@birthMonth",mdl.birthMonth),
                                   new SqlParameter("@birthDay",mdl.birthDay),
                                   new SqlParameter("@trueName",mdl.trueName),
                                   new SqlParameter("@tel",mdl.tel),
                                   new SqlParameter("@mobil",mdl.mobil),
                                   new SqlParameter("@fax",mdl.fax),
                                   new SqlParameter("@country",mdl.country),
                                   new SqlParameter("@province",mdl.province),
                                   new SqlParameter("@city",mdl.city),
                                   new SqlParameter("@address",mdl.address),
                                   new SqlParameter("@zipCode",mdl.zipCode),
                                   new SqlParameter("@company",mdl.company),
                                   new SqlParameter("@memType",mdl.memType),
			                       new SqlParameter("@bkId",SqlDbType.BigInt)
			                  };
            // 18 is the index of @bkId, the last of the 19 parameters, and must change if the list
            // changes.
            pars[18].Direction = ParameterDirection.Output;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonAdd", pars);
                // Returns the new member id from the output. Any exception, including an output
                // long.Parse cannot read, returns 0, so 0 stands for every failure with no reason
                // given.
                return long.Parse(pars[18].Value.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 检测登录是否成功
        /// </summary>
        /// <param name="account"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public long login(string account, string pwd)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@account",SqlDbType.VarChar,100),
                                   new SqlParameter("@pwd",SqlDbType.VarChar,50),
			                        new SqlParameter("@bkId",SqlDbType.BigInt)
			                  };
            pars[0].Value = account;
            pars[1].Value = pwd;
            pars[2].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPsnLoginChk", pars);
            // There is no catch, so a procedure error or an unparsable output throws. Otherwise
            // the long in @bkId is returned as the procedure set it.
            return long.Parse(pars[2].Value.ToString());
        }

        /// <summary>
        /// 取得详细
        /// </summary>
        /// <param name="id"></param>
        public Model.memPerson detail(long id)
        {
            // mdl is filled only when a row exists and is dropped otherwise.
            Model.memPerson mdl = new Model.memPerson();
            SqlParameter[] pars ={
                                   new SqlParameter("@id",SqlDbType.BigInt)
			                   };
            pars[0].Value = id;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonDetail", "ds", pars);
            // Returns null when no table or row comes back. Only the first row is read.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                mdl.id = long.Parse(dr["id"].ToString());
                mdl.email = dr["email"].ToString();
                mdl.userPass = dr["userPass"].ToString();
                mdl.nickName = dr["nickName"].ToString();
                mdl.sex = dr["sex"].ToString();
                // Int16.Parse needs each birth part present and within Int16. The other parsed
                // columns below must not be NULL either, because only currency is checked for
                // blank.
                mdl.birthYear = Int16.Parse(dr["birthYear"].ToString());
                mdl.birthMonth = Int16.Parse(dr["birthMonth"].ToString());
                mdl.birthDay = Int16.Parse(dr["birthDay"].ToString());
                mdl.trueName = dr["trueName"].ToString();
                mdl.tel = dr["tel"].ToString();
                mdl.mobil = dr["mobil"].ToString();
                mdl.fax = dr["fax"].ToString();
                mdl.country = dr["country"].ToString();
                mdl.province = dr["province"].ToString();
                mdl.city = dr["city"].ToString();
                mdl.address = dr["address"].ToString();
                mdl.zipCode = dr["zipCode"].ToString();
                mdl.company = dr["company"].ToString();
                mdl.addTime = DateTime.Parse(dr["addTime"].ToString());
                mdl.isChk = bool.Parse(dr["isChk"].ToString());
                mdl.chkTime = DateTime.Parse(dr["chkTime"].ToString());
                mdl.orderNum = int.Parse(dr["orderNum"].ToString());
                mdl.startTime = DateTime.Parse(dr["startTime"].ToString());
                mdl.endTime = DateTime.Parse(dr["endTime"].ToString());
                mdl.isRecommend = bool.Parse(dr["isRecommend"].ToString());
                // currency starts at 0 and stays there when the column is NULL, which reads as
                // blank. A NULL currency gives 0, while a stored 25 gives 25.
                mdl.currency = 0;
                if (dr["currency"].ToString() != "")
                    mdl.currency = int.Parse(dr["currency"].ToString());
                mdl.power = dr["power"].ToString();
                mdl.memType = Int16.Parse(dr["memType"].ToString());
                // mdl already holds the values. Delete only marks the local row, and it is never
                // written back.
                dr.Delete();
                ds.Dispose();
                return mdl;
            }
            else
                return null;
        }
        /// <summary>
        /// 取得详细的xml
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public XmlReader detailXml(long id)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@id",SqlDbType.BigInt)
			                   };
            pars[0].Value = id;
            // The reader is handed back unread, and reading and closing it is left to the caller.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonDetailXml", pars);
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public long update(Model.memPerson mdl)
        {
            // Same 19-parameter layout as add, but @id replaces @email, so no email is sent. @bkId
            // stays at index 18.
            SqlParameter[] pars ={
                                   new SqlParameter("@id",mdl.id),
			                       new SqlParameter("@userPass",mdl.userPass),
                                   new SqlParameter("@nickName",mdl.nickName),
                                   new SqlParameter("@sex",mdl.sex),
                                   new SqlParameter("@birthYear",mdl.birthYear),
                                   new SqlParameter("@birthMonth",mdl.birthMonth),
                                   new SqlParameter("@birthDay",mdl.birthDay),
                                   new SqlParameter("@trueName",mdl.trueName),
                                   new SqlParameter("@tel",mdl.tel),
                                   new SqlParameter("@mobil",mdl.mobil),
                                   new SqlParameter("@fax",mdl.fax),
                                   new SqlParameter("@country",mdl.country),
                                   new SqlParameter("@province",mdl.province),
                                   new SqlParameter("@city",mdl.city),
                                   new SqlParameter("@address",mdl.address),
                                   new SqlParameter("@zipCode",mdl.zipCode),
                                   new SqlParameter("@company",mdl.company),
                                   new SqlParameter("@memType",mdl.memType),
			                       new SqlParameter("@bkId",SqlDbType.BigInt)
			                  };
            pars[18].Direction = ParameterDirection.Output;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonUpdate", pars);
                // The output is parsed as the result, and any exception gives 0, as in add.
                return long.Parse(pars[18].Value.ToString());
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 修改货币
        /// </summary>
        /// <param name="cId"></param>
        /// <returns></returns>
        public int updateCurrency(long id, int cId)
        {
            // Both types come from the CLR values: long maps to BigInt and int to Int.
            SqlParameter[] pars ={
                                   new SqlParameter("@id",id),
                                   new SqlParameter("@cId",cId),
			                  };
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemCurrencyUpdate", pars);
                // 1 only means no exception. Whether a row matched id is not reported.
                return 1;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 删除单条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int delOne(long id)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@id",SqlDbType.BigInt)
			                   };
            pars[0].Value = id;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonDelOne", pars);
                // Any exception becomes 0, so a failed delete goes unnoticed by callers that
                // ignore the result.
                return  1;
            }
            catch
            {
                return  0;
            }
        }

        /// <summary>
        /// 删除多条
        /// </summary>
        /// <param name="delStr"></param>
        /// <returns></returns>
        public int delMulti(string delStr)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@delStr",SqlDbType.VarChar,8000)
			                   };
            // Sent as one VarChar value for the procedure to parse. Past 8000 characters the
            // string is cut.
            pars[0].Value = delStr;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonDelMulti", pars);
                return  1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public DataSet list()
        {
            // There are no parameters and no catch, so errors reach the caller and the whole
            // result comes back at once.
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonList", "ds");
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="chgStr"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int chgState(string chgStr, bool state)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@chgStr",SqlDbType.VarChar,8000),
                                   new SqlParameter("@state",SqlDbType.Bit)
			                   };
            pars[0].Value = chgStr;
            // One state applies to the whole chgStr value. 1 or 0 reports only whether an
            // exception happened.
            pars[1].Value = state;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonChgState", pars);
                return  1;
            }
            catch
            {
                return  0;
            }
        }
        /// <summary>
        /// 推荐会员
        /// </summary>
        /// <param name="chgStr"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int chgRecommend(string chgStr, bool state)
        {
            SqlParameter[] pars ={
                                   new SqlParameter("@chgStr",SqlDbType.VarChar,8000),
                                   new SqlParameter("@state",SqlDbType.Bit)
			                   };
            // Same shape as chgState but sent to the recommend procedure, with the bool sent as a
            // Bit.
            pars[0].Value = chgStr;
            pars[1].Value = state;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spMemPersonChgRecommend", pars);
                // 1 for a run without an exception, 0 otherwise.
                return 1;
            }
            catch
            {
                return 0;
            }
        }
    }
}
