/*
 * Reads paged lists of product categories and product attributes from stored procedures, and
 * writes two XML files under /xml in the site root. The first is a flat list of home-page
 * products. The second is a nested category tree. The paging methods pass a page index and page
 * size in, and read the total row count back from the third parameter once the procedure has run.
 * The tree is built by writeXml calling itself with each category's class_bh as the next parent
 * id, so each catalog element contains its children. Both XML methods need a current HTTP request,
 * because they resolve file paths through HttpContext.Current.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.Web;
using System.Configuration;

/// <summary>
/// ProductClass 的摘要说明
/// </summary>
namespace SqlServerTask
{
    public class ProductClass
    {
        public DataTable Proclasslist(int NewPageIndex, int PageSize, out int Recordcount,int Type)
        {
            SqlParameter[] param = new SqlParameter[]
			{
				new SqlParameter("@NewPageIndex",NewPageIndex),
				new SqlParameter("@PageSize",PageSize),
				new SqlParameter("@Recordcount",SqlDbType.BigInt),
                 new SqlParameter("@Type",Type)
			};
            // Without the Output direction, the procedure's total would not be copied back into
            // param[2] after the call.
            param[2].Direction = ParameterDirection.Output;
            DataTable dt= SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "Get_Proclasslist", "db_productclass", param).Tables[0];
            // The value is read as text and then parsed. A DBNull becomes an empty string and
            // makes int.Parse throw, and a BigInt above int.MaxValue throws an overflow.
            Recordcount = int.Parse(param[2].Value.ToString());
            return dt;
        }
        /// <summary>
		/// 返回查询结果集
		/// </summary>
		/// <param name="param"></param>
		/// <param name="proc_name"></param>
		/// <param name="Recordcount">recordCount</param>
		/// <returns></returns>
		public DataTable Proclasslist(SqlParameter[] param, string proc_name, out int Recordcount)
		{
			// The caller builds the parameters and must put an output count parameter at index 2,
			// because the next line reads the total from that slot.
			DataTable dt=SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, proc_name,"db_productclass",param).Tables[0];
            Recordcount = int.Parse(param[2].Value.ToString());
            return dt;
		}


        /// <summary>
        /// Follows the same paging contract as Proclasslist, but against Get_ProAttlist.
        /// </summary>
        public DataTable ProAttlist(int NewPageIndex, int PageSize, out int Recordcount, int Type)
        {
            SqlParameter[] param = new SqlParameter[]
			{
				new SqlParameter("@NewPageIndex",NewPageIndex),
				new SqlParameter("@PageSize",PageSize),
				new SqlParameter("@Recordcount",SqlDbType.BigInt),
                new SqlParameter("@Type",Type)
			};
            param[2].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "Get_ProAttlist", "db_proatt", param);

            DataTable dt = ds.Tables[0];
            Recordcount = int.Parse(param[2].Value.ToString());
            return dt;
        }


        /// <summary>
        /// 首页产品展示页
        /// </summary>
        public void buildIndexProXml()
        {
            // Writing to a file path creates IndexPro.xml, or overwrites it, on each call.
            XmlTextWriter xw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/IndexPro.xml"), Encoding.UTF8);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            xw.WriteStartElement("root");
            // Rows with TZ_index equal to 100000 are left out, and so are rows whose aProisLock is
            // not 0. The rest come in TZ_index order, which sets the order of the Products
            // elements.
            string strSql = @"SELECT id,aPName,aPrice,aPNo,aPImage,aProinstr,aPContent,aPImageS,aorder from Db_Product where TZ_index<>100000 and aProisLock=0 order by TZ_index";
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strSql, "indexPro");
            DataTable dt = ds.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row becomes one Products element with a child for each selected column. A
                // NULL column gives an empty element.
                xw.WriteStartElement("Products");


                xw.WriteElementString("id", dt.Rows[i]["id"].ToString());
                xw.WriteElementString("aPName", dt.Rows[i]["aPName"].ToString());
                xw.WriteElementString("aPrice", dt.Rows[i]["aPrice"].ToString());
                xw.WriteElementString("aPNo", dt.Rows[i]["aPNo"].ToString());
                xw.WriteElementString("aPImage", dt.Rows[i]["aPImage"].ToString());
                xw.WriteElementString("aProinstr", dt.Rows[i]["aProinstr"].ToString());
                xw.WriteElementString("aPContent", dt.Rows[i]["aPContent"].ToString());
                xw.WriteElementString("aPImageS", dt.Rows[i]["aPImageS"].ToString());
                xw.WriteElementString("aorder", dt.Rows[i]["aorder"].ToString());

                xw.WriteEndElement();
            }
            dt.Dispose();
            ds.Dispose();

            xw.WriteEndDocument();
            xw.Close();
        }

        /// <summary>
        /// 创建产品分类XML
        /// </summary>
        /// <param name="pId"></param>
        public void buildCatalogXml(string pId)
        {
            // Starts the tree at pId and rewrites proMenu.xml in full.
            XmlTextWriter xw = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/proMenu.xml"), Encoding.UTF8);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();

            xw.WriteStartElement("root");
            writeXml(pId, xw);
            xw.WriteEndElement();


            xw.WriteEndDocument();
            xw.Close();
        }
        /// <summary>
        /// Runs one spProductMenuXml query per call, for the children of pId. The recursion goes as
        /// deep as the category tree.
        /// </summary>
        private void writeXml(string pId, XmlTextWriter w)
        {
            SqlParameter[] param = new SqlParameter[]{
                new SqlParameter ("@pId",SqlDbType.VarChar,50)
            };
            param[0].Value = pId;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductMenuXml", "dsBig",param);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    w.WriteStartElement("catalog");
                    w.WriteElementString("class_name", dt.Rows[i]["class_name"].ToString());
                    string classPy =ConvertHzToPz_Gb2312.Convert (dt.Rows[i]["class_name"].ToString ());
                    // A missing pyNumber setting throws here, and a non-numeric one throws in
                    // int.Parse.
                    int pyNumber = int.Parse(ConfigurationManager.AppSettings["pyNumber"].ToString());
                    // When the first conversion's text is longer than pyNumber, the
                    // GetChineseSpell text replaces it. For example, with pyNumber 12 a
                    // 15-character result is replaced and a 10-character result is kept. Either
                    // way the text is lowercased.
                    if (classPy.Length > pyNumber)
                        classPy = StrToPinyin.GetChineseSpell(dt.Rows[i]["class_name"].ToString());
                    w.WriteElementString("class_py", classPy.ToLower());
                    w.WriteElementString("class_bh", dt.Rows[i]["class_bh"].ToString());
                    w.WriteElementString("class_order", dt.Rows[i]["class_order"].ToString());
                    w.WriteElementString("class_content", dt.Rows[i]["class_content"].ToString());
                    w.WriteElementString("class_path", dt.Rows[i]["class_path"].ToString());
                    w.WriteElementString("seoTitle", dt.Rows[i]["class_seo_title"].ToString());
                    w.WriteElementString("seoKey", dt.Rows[i]["class_seo_gjz"].ToString());
                    w.WriteElementString("seoDes", dt.Rows[i]["class_seo_wysm"].ToString());
                    // Children are written before this catalog's end tag, so they nest inside it.
                    // A category with no children adds nothing here.
                    writeXml(dt.Rows[i]["class_bh"].ToString(), w);
                    w.WriteEndElement();
                }
            }
            dt.Dispose();
        }
    }
}
