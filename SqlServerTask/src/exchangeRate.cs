/*
 * Manages currency records (currency, rate, sign, default flag) through stored procedures and
 * keeps the full list in /xml/exchangeRate.xml. After each successful add, update, default change
 * or delete, buildRateXml re-reads the list through mng and rewrites the file, so the file follows
 * the table. update, defaultSet and delOne report success as the string "1" and failure as the
 * exception message. add and the getters let exceptions reach the caller. Because buildRateXml
 * uses HttpContext.Current, these changes only work inside a web request.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Xml;


namespace SqlServerTask
{
	/// <summary>
	/// exchangeRate 的摘要说明:外币管理
	/// </summary>
	public class exchangeRate
	{
		#region 增加外币
        public int add(Model.exchangeRate mdl)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@currency",mdl.currency),
				new SqlParameter("@rate",mdl.rate),
				new SqlParameter("@sign",mdl.sign),
				new SqlParameter("@bkId",SqlDbType.Int)
			};
            parms[3].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spExchangeRateAdd", parms);
            // The output is parsed from its text. If @bkId comes back as DBNull, ToString gives ""
            // and the parse throws before the file is rebuilt.
            int result = int.Parse(parms[3].Value.ToString());
            buildRateXml();

            return result;
        }
		#endregion

        #region 管理
        public DataSet mng()
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spExchangeRateMng", "ds");
        }
		#endregion

        #region 获取内容
        /// <summary>
        /// Loads one currency into a model. The id is copied from the argument, not read back from
        /// the row. When no row matches, Rows[0] throws. rate and isDefault are parsed from text,
        /// so isDefault must render as True or False.
        /// </summary>
        public Model.exchangeRate getContent(int id)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@id",id)
			};

            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spExchangeRateGet", "ds", parms);

            Model.exchangeRate mdl = new Model.exchangeRate();
            mdl.id = id;
            mdl.currency = ds.Tables[0].Rows[0]["currency"].ToString();
            mdl.rate = decimal.Parse(ds.Tables[0].Rows[0]["rate"].ToString());
            mdl.sign = ds.Tables[0].Rows[0]["sign"].ToString();
            mdl.isDefault = bool.Parse(ds.Tables[0].Rows[0]["isDefault"].ToString());

            ds.Dispose();
            ds.Clear();

            return mdl;
        }
		#endregion

        #region 获取默认
        /// <summary>
        /// Works like getContent for the row that spExchangeRateGetDefault returns, but returns
        /// null instead of throwing when there is no row.
        /// </summary>
        public Model.exchangeRate getDefault()
        {
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spExchangeRateGetDefault", "ds");

            Model.exchangeRate mdl = new Model.exchangeRate();
            if (ds.Tables[0].Rows.Count > 0)
            {
                mdl.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                mdl.currency = ds.Tables[0].Rows[0]["currency"].ToString();
                mdl.rate = decimal.Parse(ds.Tables[0].Rows[0]["rate"].ToString());
                mdl.sign = ds.Tables[0].Rows[0]["sign"].ToString();
                mdl.isDefault = bool.Parse(ds.Tables[0].Rows[0]["isDefault"].ToString());
            }
            else
                mdl = null;

            ds.Dispose();
            ds.Clear();

            return mdl;
        }
		#endregion

        #region 修改
        /// <summary>
        /// Returns "1" after the update and the file rebuild. An exception from either step comes
        /// back as its message, including a rebuild failure after the update has already been
        /// saved.
        /// </summary>
        public string update(Model.exchangeRate mdl)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@id",mdl.id),
				new SqlParameter("@currency",mdl.currency),
				new SqlParameter("@rate",mdl.rate),
				new SqlParameter("@sign",mdl.sign),
                new SqlParameter("@bkId",SqlDbType.Int)
			};
            parms[4].Direction = ParameterDirection.Output;

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spExchangeRateUpdate", parms);
                buildRateXml();
                return "1";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
		#endregion

        #region 默认设置
        /// <summary>
        /// Passes id and state to spExchangeRateDefaultSet, and the procedure decides what happens
        /// to the other rows' isDefault. The file is rebuilt afterwards.
        /// </summary>
        public string defaultSet(int id, bool state)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@id",id),
				new SqlParameter("@state",state)
			};

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spExchangeRateDefaultSet", parms);
                buildRateXml();
                return "1";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
		#endregion

        #region 单项删除
        /// <summary>
        /// Deletes one currency by id and rebuilds the file. Like update, it returns "1" or the
        /// exception message.
        /// </summary>
        public string delOne(int id)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@id",SqlDbType.Int)
			};
            parms[0].Value = id;

            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spExchangeRateDelOne", parms);
                buildRateXml();
                return "1";
            }
            catch (Exception e)
            {
                return e.Message;
            }


        }
		#endregion

        #region 编译列表
        /// <summary>
        /// Writes every row from mng, in the order the procedure returns them, as eRate elements
        /// under root. The path "/xml/exchangeRate.xml" is mapped from the site root, not from the
        /// application root as the "~/" paths in Productlist are.
        /// </summary>
        public void buildRateXml()
        {
            DataTable dt = this.mng().Tables[0];
            XmlTextWriter myWriter = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/exchangeRate.xml"), System.Text.Encoding.UTF8);
            myWriter.Formatting = Formatting.Indented;
            myWriter.WriteStartDocument();
            myWriter.WriteStartElement("root");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                myWriter.WriteStartElement("eRate");
                myWriter.WriteElementString("id", dt.Rows[i]["id"].ToString());
                myWriter.WriteElementString("currency", dt.Rows[i]["currency"].ToString());
                myWriter.WriteElementString("rate", dt.Rows[i]["rate"].ToString());
                myWriter.WriteElementString("sign", dt.Rows[i]["sign"].ToString());
                myWriter.WriteElementString("isDefault", dt.Rows[i]["isDefault"].ToString());
                myWriter.WriteEndElement();
            }
            myWriter.WriteEndElement();
            myWriter.WriteEndDocument();
            myWriter.Close();
            dt.Dispose();
        }
        #endregion
    }
}
