/*
 * Stores a money amount and a remark for each area, plus a check flag that chgState sets. Each
 * method runs one stored procedure through SqlHelper. add and getContent let exceptions reach the
 * caller. update, chgState and delOne return "1" on success and the exception message otherwise.
 * Most parameters are built straight from values, so their SQL types are inferred from the C#
 * types of the arguments.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using MODEL = Model;

namespace SqlServerTask
{
    public class carriage
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public int add(MODEL.carriage mdl)
        {
            // The types of the input parameters are inferred from the model's values. @bkId at
            // index 3 is the only output.
            SqlParameter[] parameters = {
					new SqlParameter("@area" , mdl.area),
                new SqlParameter("@money" , mdl.money),                
                new SqlParameter("@remark" , mdl.remark),                
					new SqlParameter("@bkId",SqlDbType.Int)
                	};
            parameters[3].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spCarriageAdd", parameters);

            // A NULL @bkId makes int.Parse throw after the row may already be stored, and nothing
            // here catches it.
            int result = int.Parse(parameters[3].Value.ToString());
            return result;

        }

        /// <summary>
        /// 管理
        /// </summary>
        /// <returns></returns>
        public DataSet mng()
        {
            // An empty parameter array is passed, so the procedure gets no arguments.
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spCarriageMng", "ds", new SqlParameter[0]);
        }

        /// <summary>
        /// 获得实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MODEL.carriage getContent(int id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , id)
                	};
            // The result is not checked for emptiness. With no row, Rows[0] throws instead of
            // returning null as adLink.getContent does.
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                "spCarriageGet", "ds", parameters); 
            MODEL.carriage mdl = new MODEL.carriage();
            // The id is copied from the argument, not read from the row.
            mdl.id =id;

            mdl.area = ds.Tables[0].Rows[0]["area"].ToString();
            // money and isChk are read back through strings, so a NULL in either column makes its
            // Parse call throw.
            mdl.money = decimal.Parse(ds.Tables[0].Rows[0]["money"].ToString());
            mdl.remark = ds.Tables[0].Rows[0]["remark"].ToString();
            mdl.isChk = bool.Parse(ds.Tables[0].Rows[0]["isChk"].ToString());
            // The values are already copied into mdl, so disposing and clearing the set leaves the
            // returned model intact.
            ds.Dispose();
            ds.Clear();

            return mdl;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public string update(MODEL.carriage mdl)
        {

            SqlParameter[] parameters = {
                    new SqlParameter("@id" , mdl.id),
					new SqlParameter("@area" , mdl.area),
					new SqlParameter("@money" , mdl.money),					
					new SqlParameter("@remark" , mdl.remark),					
					new SqlParameter("@bkId" , SqlDbType.Int)
					};
            parameters[4].Direction = ParameterDirection.Output;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spCarriageUpdate", parameters);
                // On success this always returns the string "1", and on failure it returns the
                // exception message.
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }



        /// <summary>
        /// 改变审核状态
        /// </summary>
        /// <param name="chgStr"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public string chgState(string chgStr, bool state)
        {
            // @chgStr has no declared size, so its length is taken from the string itself, unlike
            // the varchar(8000) limit in adLink.chgState.
            SqlParameter[] parameters = {
					new SqlParameter("@chgStr" , chgStr),
                    new SqlParameter("@state" , state)            
					};

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spCarriageChk", parameters);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 删除一个
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string delOne(int id)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@id" , SqlDbType.Int)
					};
            parameters[0].Value = id;
            try
            {
                // The affected row count is ignored, so an id that matches nothing still gives "1"
                // unless the procedure raises an error.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure,
                    "spCarriageDelOne", parameters);
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
