/*
 * Maintains payment types in the database and mirrors the set returned by spPayTypeUse into
 * /xml/PayType.xml. Each write (add, update, useChg, delOne) runs its stored procedure and then
 * calls buildPayTypeXml, which rereads that set through getUse and rewrites the file. update,
 * useChg and delOne report success as "1" and failure as the exception message, while add returns
 * the new id and lets errors propagate. getContent and getPayCode turn a single row into a
 * Model.payType.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Xml;
using Wuqi.Webdiyer;

namespace SqlServerTask
{
    public class payType
    {
        /// <summary>
        /// 添加支付方式
        /// </summary>
        /// <returns></returns>
        public int add(Model.payType mdl)
        {
            SqlParameter[] myParm = { new SqlParameter("@payName", mdl.name), 
                                      new SqlParameter("@payAccount", mdl.account),
                                      new SqlParameter("@payKey", mdl.key),
                                      new SqlParameter("@commission", mdl.commission), 
                                      new SqlParameter("@payCode", mdl.code),
                                      new SqlParameter("@isUse", mdl.use),
                                      new SqlParameter("@bkId", SqlDbType.Int)
                                    };
            myParm[6].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayTypeAdd", myParm);
            int retID = int.Parse(myParm[6].Value.ToString());
            buildPayTypeXml();//重新生成Xml
            return retID;
        }
        /// <summary>
        /// Returns the procedure's result as a DataSet whose table is named ds.
        /// </summary>
        public DataSet mng()
        {
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayTypeMng", "ds");
            return ds;
        }
        /// <summary>
        /// 获取内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.payType getContent(int id)
        {
            SqlParameter[] myParm = { new SqlParameter("@id", id) };
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayTypeGet", "ds", myParm);
            Model.payType pay = new Model.payType();
            pay.id = id;
            pay.name = ds.Tables[0].Rows[0]["payName"].ToString();
            pay.account = ds.Tables[0].Rows[0]["payAccount"].ToString();
            pay.key = ds.Tables[0].Rows[0]["payKey"].ToString();
            pay.commission = decimal.Parse(ds.Tables[0].Rows[0]["commission"].ToString());
            pay.code = ds.Tables[0].Rows[0]["payCode"].ToString();
            pay.use = bool.Parse(ds.Tables[0].Rows[0]["isUse"].ToString());
            ds.Dispose();
            ds.Clear();
            return pay;

        }
        /// <summary>
        /// 获取启用的支付方式
        /// </summary>
        /// <returns></returns>
        public DataSet getUse()
        {
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayTypeUse", "ds");
            return ds;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="mdl"></param>
        /// <returns></returns>
        public string update(Model.payType mdl)
        {
            SqlParameter[] myParm ={ new SqlParameter("@id", mdl.id),
                                     new SqlParameter("@payName", mdl.name),	
                                     new SqlParameter("@payAccount", mdl.account),
                                     new SqlParameter("@payKey", mdl.key),	
                                     new SqlParameter("@commission", mdl.commission),	
                                     new SqlParameter("@payCode", mdl.code),
                                     new SqlParameter("@isUse", mdl.use),
                                     new SqlParameter("@bkId", SqlDbType.Int)
                                   };
           // 指定输出参数的方向
            myParm[7].Direction = ParameterDirection.Output;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayTypeUpdate", myParm);
                buildPayTypeXml();//重新生成Xml
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 是否使用
        /// </summary>
        /// <param name="chgStr"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public string useChg(string chgStr, bool state)
        {
            SqlParameter[] myParm = { new SqlParameter("@chgStr", SqlDbType.VarChar, 255), new SqlParameter("@state", SqlDbType.Bit) };
            myParm[0].Value = chgStr;
            myParm[1].Value = state;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayTypeUseChg", myParm);
                buildPayTypeXml();//重新生成Xml
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Deletes one type by id and rebuilds the file, reporting "1" or the exception message.
        /// </summary>
        public string delOne(int id)
        {
            SqlParameter[] myParm = { new SqlParameter("@id", SqlDbType.Int)};
            myParm[0].Value = id;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayTypeDelOne", myParm);
                buildPayTypeXml();//重新生成Xml
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// 生成xml文件
        /// </summary>
        public void buildPayTypeXml()
        {
            // Only the rows getUse returns are written, one type element each, so the file changes
            // whenever that procedure's result changes after a write.
            DataTable dtCon = getUse().Tables[0];
            XmlTextWriter xr = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/PayType.xml"), System.Text.Encoding.UTF8);
            xr.Formatting = Formatting.Indented;
            xr.WriteStartDocument();
            xr.WriteStartElement("root");
            for (int k = 0; k < dtCon.Rows.Count; k++)
            {
                xr.WriteStartElement("type");
                xr.WriteElementString("id", dtCon.Rows[k]["id"].ToString());
                xr.WriteElementString("payName", dtCon.Rows[k]["payName"].ToString());
                xr.WriteElementString("payAccount", dtCon.Rows[k]["payAccount"].ToString());
                // payKey stays out: the file is served publicly.
                xr.WriteElementString("payCode", dtCon.Rows[k]["payCode"].ToString());
                xr.WriteElementString("commission", dtCon.Rows[k]["commission"].ToString());
                xr.WriteEndElement();
            }
            xr.WriteEndElement();//End  root
            xr.WriteEndDocument();
            xr.Close();
            dtCon.Dispose();
        }
        /// <summary>
        /// 获取payCode
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public Model.payType getPayCode(short num)
        {
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spPayCodeGet", "ds", new SqlParameter("@payCode", num));
            Model.payType pay = new Model.payType();
            if (ds.Tables[0].Rows.Count > 0)
            {
                pay.name = ds.Tables[0].Rows[0][0].ToString();
                pay.account = ds.Tables[0].Rows[0][1].ToString();
                pay.key = ds.Tables[0].Rows[0][2].ToString();
                pay.code = ds.Tables[0].Rows[0][3].ToString();
                return pay;
            }
            else
            {
                return null;
            }
        }
    }
}
