/*
 * Reads and writes product records in SQL Server, mostly through stored procedures called via
 * SqlHelper with the shared connection string. Results come back as DataTables, DataRows,
 * XmlReaders or status strings. The write methods take a Model.Db_Product and pass its fields as
 * parameters; on failure they put the exception message into its ErrorMsg instead of throwing.
 * ProductDel and buildFeatureXml also touch the site's file system through HttpContext.Current, so
 * they only work inside an ASP.NET request. Several methods read Tables[0].Rows[0] without a check
 * and throw when the query returns no rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Web;

namespace SqlServerTask
{
	/// <summary>
	/// Productlist 的摘要说明:产品管理列表
	/// </summary>
	public class Productlist
	{
		#region 添加产品最新变动
        /// <summary>
        /// Sends every field of obj, including ID and aProAttID, to the P_Product procedure in a
        /// single call, and the procedure decides what to do with them. Returns true on success. On
        /// any exception it returns false and leaves the message in obj.ErrorMsg, so callers must
        /// check the return value and read that field rather than catch.
        /// </summary>
        public bool ProductOper(Model.Db_Product obj)
        {
            SqlParameter[] pms = new SqlParameter[]{
				                    new SqlParameter("@aPno",obj.aPNo),
                                    new SqlParameter("@apname",obj.aPName),
                                    new SqlParameter("@aprice",obj.aPrice),
                                    new SqlParameter("@aWprice",obj.aWPrice),
                                    new SqlParameter("@aTyp",obj.aTyp),
                                    new SqlParameter("@apbig",obj.aPBig),
                                    new SqlParameter("@apmid",obj.aPMid),
                                    new SqlParameter("@apsid",obj.aPSid),
                                    new SqlParameter("@aproinstr",obj.aProinstr),
                                    new SqlParameter("@aPcontent",obj.aPContent),
                                    new SqlParameter("@aprokeyword1",obj.aProKeyword1),
                                    new SqlParameter("@aprokeyword2",obj.aProKeyword2),
                                    new SqlParameter("@aprokeyword3",obj.aProKeyword3),
                                    new SqlParameter("@aproisnew",obj.aProisNew),
                                    new SqlParameter("@aproistj",obj.aProisTj),
                                    new SqlParameter("@aproisindex",obj.aProisIndex),
                                    new SqlParameter("@apimageS",obj.aPImageS),
                                    new SqlParameter("@apimage",obj.aPImage),
                                    new SqlParameter("@aprovideo",obj.aProVideo),
                                    new SqlParameter("@aprotxt",obj.aProTxt),
                                    new SqlParameter("@aproatt1",obj.aProAtt1),
                                    new SqlParameter("@aproatt2",obj.aProAtt2),
                                    new SqlParameter("@aproatt3",obj.aProAtt3),
                                    new SqlParameter("@aproatt4",obj.aProAtt4),
                                    new SqlParameter("@aproatt5",obj.aProAtt5),
                                    new SqlParameter("@aproatt6",obj.aProAtt6),
                                    new SqlParameter("@aproatt7",obj.aProAtt7),
                                    new SqlParameter("@aproatt8",obj.aProAtt8),
                                    new SqlParameter("@aproatt9",obj.aProAtt9),
                                    new SqlParameter("@aproatt10",obj.aProAtt10),
                                    new SqlParameter("@atitle",obj.aTitle),
                                    new SqlParameter("@akeywords",obj.aKeywords),
                                    new SqlParameter("@adescription",obj.adescription),
                                    new SqlParameter("@astatvalue",obj.astatvalue),
                                    new SqlParameter("@ID",obj.ID),
                                    new SqlParameter("@aProattid",obj.aProAttID)
			                    };
            //执行
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "P_Product", pms);
                return true;
            }
            catch (Exception ee)
            {
                // Only the exception's Message is kept; the exception object itself does not leave
                // this method.
                obj.ErrorMsg = ee.Message;
                return false;
            }
        }
		#endregion

		#region 产品删除
        /// <summary>
        /// Removes a product in two steps: it looks up aPImage for obj.ID and deletes that file
        /// under ~/uploadfiles/ProBigPic/, then deletes the row. Because the file goes first, an
        /// error while deleting the file stops before the row is touched. File.Delete does not
        /// throw for a file that does not exist. Any failure, including an ID with no row, ends in
        /// obj.ErrorMsg and a false result.
        /// </summary>
        public bool ProductDel(Model.Db_Product obj)
        {
            SqlParameter[] pms = new SqlParameter[1] {
                                    new SqlParameter("@ID",obj.ID)
			                     };
            try
            {
                string str = "select aPImage from db_product where id=@ID";
                // Reads the first cell of the first row; an ID with no row throws here. A DBNull
                // image column becomes an empty string through ToString, which the next check
                // treats as no picture.
                string picName = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, str, "dd", pms).Tables[0].Rows[0][0].ToString();//存储要删除的图片文件
                if (picName != "")
                {
                    System.IO.File.Delete(HttpContext.Current.Server.MapPath("~/uploadfiles/ProBigPic/") + picName); //读取文件名图片的大图  
                }
                str = "delete from db_product where id=@ID";
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.Text, str, new SqlParameter[] { new SqlParameter("@ID", obj.ID) });
                return true;
            }
            catch (Exception ee)
            {
                obj.ErrorMsg = ee.Message;
                return false;
            }
        }
		#endregion

		#region 产品列表
        /// <summary>
        /// Returns one page of products from Get_Product and gives the total matching count through
        /// the out parameter, taken from Get_ProductCount. The same filters (catalogId, feature,
        /// Type and the trimmed key) go to both procedures, so the page and the count describe the
        /// same set. mdl.key must not be null, because Trim is called on it.
        /// </summary>
        public System.Data.DataTable ProductList(int NewPageIndex, int PageSize, Model.Db_ProductSch mdl, out int RecordCount)
        {
            SqlParameter[] parm = new SqlParameter[]{
                                    new SqlParameter("@NewPageIndex",NewPageIndex),
                                    new SqlParameter("@PageSize",PageSize),
                                    new SqlParameter("@catalogId",mdl.catalogId),
                                    new SqlParameter("@feature",mdl.feature),
                                    new SqlParameter("@key",mdl.key.Trim()),
                                    new SqlParameter("@type",mdl.Type),
                                    new SqlParameter("@Recordcount",SqlDbType.BigInt)
                                    };
            parm[6].Direction = ParameterDirection.Output;

            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "Get_Product", "db_product", parm).Tables[0]; //执行存储过程Get_Product

            // The array is rebuilt with only the four filter values, so the count procedure gets
            // no paging arguments.
            parm = new SqlParameter[]{
                                    new SqlParameter("@catalogId",mdl.catalogId),
                                    new SqlParameter("@feature",mdl.feature),
                                    new SqlParameter("@type",mdl.Type),
                                    new SqlParameter("@key",mdl.key.Trim())
                                    };

            DataTable dtCount = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "Get_ProductCount", "db_product", parm).Tables[0];

            // The count arrives as the first cell of a result row and is parsed from its text. An
            // empty result, or a total outside the int range, throws here.
            RecordCount = int.Parse(dtCount.Rows[0][0].ToString());
           

            return dt;
        }
		#endregion

		#region 产品功能
		/// <summary>
		/// 产品设置
		/// </summary>
		/// <param name="vl">判断状态</param>
		/// <param name="target">设置项目类别（ap_ttag,ap_rtag,ap_ntag,ap_field,ap_signstatus）</param>
		/// <param name="chgStr">目标字符串</param>
		/// <returns></returns>
		public string ProductFunc(int vl,string target,string chgStr,string sql)
        {
            // Runs the procedure whose name the caller passes in sql, with @vl, @chgStr and
            // @target and an output @Recordcount. The caller therefore chooses both the procedure
            // and the setting it changes. Returns the string "1" on success and the exception
            // message otherwise, so callers compare the result against "1".
            SqlParameter[] parms = new SqlParameter[]{
                                    new SqlParameter("@vl",vl),
                                    new SqlParameter("@chgStr",chgStr),
                                    new SqlParameter("@target",target),
                                    new SqlParameter("@Recordcount",SqlDbType.BigInt)
                                    };
            parms[3].Direction = ParameterDirection.Output;
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, sql, parms);
                return "1";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
		#endregion

		#region 获取分类ID
        /// <summary>
        /// Returns the first row that spProductGetCId gives for id. Nothing is caught, and an empty
        /// result throws at Rows[0].
        /// </summary>
        public DataRow getCatalogId(int id)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@id",SqlDbType.Int),
			};
            parms[0].Value = id;

            return SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductGetCId", "ds", parms).Tables[0].Rows[0];

        }
		#endregion

		#region 产品内容
        /// <summary>
        /// Reads all columns of v_proview for obj.ID; ID is the only field of obj that is used. An
        /// unknown id yields an empty table, not an error.
        /// </summary>
        public System.Data.DataTable ProductView(Model.Db_Product obj)
        {
            string strSql = "select * from v_proview where id=@ID";
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strSql, "v_proview", new SqlParameter[] { new SqlParameter("@ID", obj.ID) }).Tables[0];
            return dt;
        }
		#endregion

		#region 上一个产品内容
        /// <summary>
        /// Finds the previous product in the same big category: the largest id below obj.ID with
        /// the same aPBig. For ids 3, 7 and 9 in one category and a current id of 7, this returns
        /// 3. At the first product it returns an empty table. Both obj.ID and obj.aPBig must be
        /// set.
        /// </summary>
        public System.Data.DataTable ProductPrevId(Model.Db_Product obj)
        {
            string strSql = "select top 1 id,aPName,aPNo from Db_Product where id<@ID and aPBig=@aPBig order by id desc";
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strSql, "v_proview", new SqlParameter[] { new SqlParameter("@ID", obj.ID), new SqlParameter("@aPBig", obj.aPBig) }).Tables[0];
            return dt;
        }
		#endregion

		#region 下一个产品内容
        /// <summary>
        /// Mirror of ProductPrevId that takes the smallest id above obj.ID within the same aPBig.
        /// With ids 3, 7 and 9 and a current id of 7 it returns 9, and at 9 it returns an empty
        /// table.
        /// </summary>
        public System.Data.DataTable ProductNextId(Model.Db_Product obj)
        {
            string strSql = "select top 1 id,aPName,aPNo from Db_Product where id>@ID and aPBig=@aPBig order by id asc";
            DataTable dt = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, strSql, "v_proview", new SqlParameter[] { new SqlParameter("@ID", obj.ID), new SqlParameter("@aPBig", obj.aPBig) }).Tables[0];
            return dt;
        }
		#endregion

		#region 获得类别列表
        /// <summary>
        /// bigId is sent as VarChar(50), so a longer value is cut to 50 characters before
        /// spProductXmlList sees it.
        /// </summary>
        public XmlReader getXmlList(string bigId)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@bigId",SqlDbType.VarChar,50)
			};
            parms[0].Value = bigId;

            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductXmlList", parms);
        }
        /// <summary>
        /// Overload without a category: calls spProductIndexList and passes null for the parameter
        /// array.
        /// </summary>
        public XmlReader getXmlList()
        {
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductIndexList", null);
        }
        public XmlReader getIndexCatalogXmlList()
        {
            string str = "";
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@pId",SqlDbType.Int)
			};
            parms[0].Value = -1;
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductMenuXml", "dsBig", parms);
            DataTable dtBig = ds.Tables[0];

            for (int j = 0; j < dtBig.Rows.Count; j++)
            {
                // The first column of each category row is used as the aPBig value to match.
                DataSet dsp = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, "select top 1 id from Db_Product where aPBig=@aPBig order by id desc", "dsp", new SqlParameter("@aPBig", dtBig.Rows[j][0]));
                // Categories without products add nothing. For categories whose newest ids are 12,
                // none and 7, str becomes "12,7,".
                if (dsp.Tables[0].Rows.Count > 0)
                    str += dsp.Tables[0].Rows[0][0].ToString() + ",";
                dsp.Dispose();
            }
            SqlParameter[] procarr = new SqlParameter[]{
                    new SqlParameter("@pId",SqlDbType.VarChar,8000)
            };
            // The ids go into a single comma-separated string such as "12,40,7" with the trailing
            // comma trimmed. It is sent as VarChar(8000), so a list longer than 8000 characters is
            // cut at that length.
            procarr[0].Value = str.TrimEnd(',');
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductIndexCatalogXmlList", procarr);
        }
		#endregion

		#region 获得特性列表
        /// <summary>
        /// typ is sent as VarChar(10), so a longer value reaches spProductXmlFeature cut to 10
        /// characters.
        /// </summary>
        public XmlReader getXmlFeature(string typ)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@typ",SqlDbType.VarChar,10)
			};
            parms[0].Value = typ;

            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductXmlFeature", parms);
        }
		#endregion

        #region 获得搜索结果
        /// <summary>
        /// Sends the four search filters with fixed sizes: key and catalog are up to 20 characters,
        /// and age and price are up to 50. Longer input is cut before spProductXmlSch runs.
        /// </summary>
        public XmlReader getXmlSch(string key, string catalog, string age, string price)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@key",SqlDbType.VarChar,20),
				new SqlParameter("@catalog",SqlDbType.VarChar,20),
				new SqlParameter("@age",SqlDbType.VarChar,50),
                new SqlParameter("@price",SqlDbType.VarChar,50)
			};
            parms[0].Value = key;
            parms[1].Value = catalog;
            parms[2].Value = age;
            parms[3].Value = price;

            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductXmlSch", parms);
        }
		#endregion
        #region 获得查询数量
        public string getXmlSchTest(string key, string catalog, string age, string price)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@key",SqlDbType.VarChar,20),
				new SqlParameter("@catalog",SqlDbType.VarChar,20),
				new SqlParameter("@age",SqlDbType.VarChar,50),
                new SqlParameter("@price",SqlDbType.VarChar,50),
                 new SqlParameter("@rtn",SqlDbType.VarChar,1000)
			};
            parms[0].Value = key;
            parms[1].Value = catalog;
            parms[2].Value = age;
            parms[3].Value = price;
            parms[4].Direction = ParameterDirection.Output;

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductXmlSch", parms);


            // A DBNull output becomes an empty string through ToString.
            return parms[4].Value.ToString();
        }
        #endregion

		#region 获取详细介绍
        /// <summary>
        /// Returns the detail XML that spProductXmlDetail produces for one product id.
        /// </summary>
        public XmlReader getXmlDetail(int id)
        {
            SqlParameter[] parms = new SqlParameter[]{
				new SqlParameter("@id",SqlDbType.Int)
			};
            parms[0].Value = id;

            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spProductXmlDetail", parms);
        }
		#endregion

        #region 编译特性
        public void buildFeatureXml()
        {
            sky_temp mySky = new sky_temp();
            SqlParameter[] parms1 = new SqlParameter[] { };
            DataSet ds1 = mySky.ty_up(parms1, "PROC_PRO_SELECT_TZFL");
            DataTable dt1 = ds1.Tables[0];

            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@type","tz_" + dt1.Rows[i]["value"].ToString())
                };

                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "Get_ProductTzfl", "df", parms);
                DataTable dt = ds.Tables[0];

                // Given a path, XmlTextWriter creates the file or overwrites an existing one, and
                // writes UTF-8 with indented elements.
                XmlTextWriter myWriter = new XmlTextWriter(HttpContext.Current.Server.MapPath("~/xml/" + dt1.Rows[i]["value"].ToString() + ".xml"), System.Text.Encoding.UTF8);
                myWriter.Formatting = Formatting.Indented;
                myWriter.WriteStartDocument();
                myWriter.WriteStartElement("root");
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    myWriter.WriteStartElement("pro_Feature");
                    myWriter.WriteElementString("id", dt.Rows[j]["ID"].ToString());
                    myWriter.WriteElementString("aPName", dt.Rows[j]["aPName"].ToString());
                    myWriter.WriteElementString("aPImageS", dt.Rows[j]["aPImageS"].ToString());
                    myWriter.WriteElementString("aPNo", dt.Rows[j]["aPNo"].ToString());
                    myWriter.WriteElementString("aPrice", dt.Rows[j]["aPrice"].ToString());
                    myWriter.WriteElementString("aPDate", dt.Rows[j]["aPDate"].ToString());
                    myWriter.WriteElementString("aOrder", dt.Rows[j]["TZ_" + dt1.Rows[i]["value"].ToString()].ToString());
                    myWriter.WriteElementString("aProinstr", dt.Rows[j]["aProinstr"].ToString());
                    myWriter.WriteEndElement();
                }
                myWriter.WriteEndElement();
                myWriter.WriteEndDocument();
                // Close writes out the buffered XML and releases the file before the next type's
                // file is opened.
                myWriter.Close();
                ds.Dispose();
            }

            dt1.Dispose();
            ds1.Dispose();
        }
        #endregion
	}
}
