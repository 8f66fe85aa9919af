/*
 * Reads a category hierarchy through the spCatalogShow stored procedure and turns it into HTML,
 * drop-down items and an XML menu, and binds paged lists for Web Forms controls. getCatalogDt is
 * the single read of one parent's children; loadTree, bindDdl and buildMenuXml call it per node,
 * so a tree costs several queries for each category. Catalog add, modify and delete each run their
 * procedure and then rebuild the menu file. The BindAspNetPage overloads first count the matching
 * rows, then fetch only the current page through ExecuteSqlDsReapter and write the totals into the
 * pager.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;
using System.Xml;

namespace SqlServerTask
{
    public class function
    {
        /// <summary>
        /// 返回分类DataTable
        /// </summary>
        /// <param name="tPid">父ID</param>
        /// <param name="tbName">表名称</param>
        /// <param name="topNum"></param>
        /// <returns></returns>
        public DataTable getCatalogDt(int tPid, string tbName, int topNum)
        {
            SqlParameter[] myParms = { 
                                    new SqlParameter("@pId",SqlDbType.Int),
                                    new SqlParameter("@tbName", SqlDbType.VarChar, 20),
                                    new SqlParameter("@topNum",SqlDbType.Int)
                                   };
            myParms[0].Value = tPid;
            myParms[1].Value = tbName;
            myParms[2].Value = topNum;
          
            DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spCatalogShow", "tb", myParms);
            DataTable dt = ds.Tables[0];
            
            return dt;

        }

        /// <summary>
        /// 生成分类树状字符
        /// </summary>
        /// <param name="treeString">要生成的字符串</param>
        /// <param name="pId">分类id</param>
        /// <param name="tbName">表名称</param>
        /// <param name="level">默认为0，表示第一级</param>
        /// <returns></returns>
        public string loadTree(string treeString, int pId, string tbName, int level)
        {
            DataTable dt = this.getCatalogDt(pId, tbName,0);
            if (dt.Rows.Count > 0)
            {
                level++;//调用时+1
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string markPic = "../img/icon_c.gif";
                    DataTable dtChild = this.getCatalogDt(int.Parse(dt.Rows[i][0].ToString()), tbName, level);
                    if (dtChild.Rows.Count > 0)
                    {
                        markPic = "../img/icon_b.gif";
                    }
                    dtChild.Dispose();
                    dtChild.Clear();
                    // Columns are read by position: 0 is the id, 1 the display name, 2 the third
                    // clkDiv argument. For row (5, News, x) at level 1 this gives <div
                    // class="catalog1" onclick='clkDiv("News","5","x");'>. Name and remark are
                    // encoded for the script string and the attribute, the name again as text.
                    treeString += "<div class=\"catalog" + level + "\" onclick='clkDiv(\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(dt.Rows[i][1].ToString())) + "\",\""+ dt.Rows[i][0] + "\",\""+ HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(dt.Rows[i][2].ToString())) + "\");'";
                    // The child subtree is built from a fresh empty string and placed inside a
                    // hidden div whose id is divCat followed by the row id, for example divCat5.
                    // Leaves still get an empty hidden div, so every node has a matching
                    // container.
                    treeString += "><div style=\"float:left;\">"+HttpUtility.HtmlEncode(dt.Rows[i][1].ToString())+"</div></div><br><div style=\"display:none\" id=\"divCat" + dt.Rows[i][0] + "\">";
                    treeString += loadTree("",int.Parse(dt.Rows[i][0].ToString()),tbName,level);
                    treeString += "</div>";                

                }
            }
            dt.Dispose();
            dt.Clear();
            return treeString;
        }

        /// <summary>
        /// 添加分类
        /// </summary>
        /// <param name="pId"></param>
        /// <param name="pName"></param>
        public void catalogAdd(int pId, string pName, string remark, string tbName)
        {
            //建立分类
            SqlParameter[] myParms ={new SqlParameter("@pId",SqlDbType.Int),
                                 new SqlParameter("@clsName",SqlDbType.NVarChar,200),
                                 new SqlParameter("@remark",SqlDbType.NVarChar,100),
                                 new SqlParameter("@tbName",SqlDbType.NVarChar,20)
                                 };
            myParms[0].Value = pId;
            myParms[1].Value = pName;
            myParms[2].Value = remark;
            myParms[3].Value = tbName;//表名 web_catalog类系表 gd_stype商品
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spCatalogAdd", myParms);
            //重新生成菜单xml文件
            this.buildMenuXml(2);
        }

        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pName"></param>
        public void catalogMod(int id, string pName, string remark, string tbName)
        {
            //修改分类
            SqlParameter[] myParms ={new SqlParameter("@id",SqlDbType.Int),
                                 new SqlParameter("@clsName",SqlDbType.NVarChar,200),
                                 new SqlParameter("@remark",SqlDbType.NVarChar,100),
                                 new SqlParameter("@tbName",SqlDbType.NVarChar,20)
                                 };
            myParms[0].Value = id;
            myParms[1].Value = pName;
            myParms[2].Value = remark;
            myParms[3].Value = tbName;//表名 web_catalog类系表 gd_stype商品
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spCatalogMod", myParms);
            //重新生成菜单xml文件
            this.buildMenuXml(2);
        }
        /// <summary>
        /// 删除分类
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tbName"></param>
        public void catalogDel(int id, string tbName)
        {
            //删除分类
            SqlParameter[] myParms ={new SqlParameter("@id",SqlDbType.Int),
                                 new SqlParameter("@tbName",SqlDbType.NVarChar,20)
                                 };
            myParms[0].Value = id;
            myParms[1].Value = tbName;//表名 web_catalog类系表 gd_stype商品
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spCatalogDel", myParms);
            //重新生成菜单xml文件
            this.buildMenuXml(2);
        }

        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="ddl">要绑定的下拉框</param>
        /// <param name="pId">父类ID</param>
        /// <param name="sltId">需要选中项的ID</param>
        /// <param name="defaultShow">添加默认项</param>
        /// <param name="level">递规层数</param>
        /// <param name="levelStr">前缀</param>
        /// <returns></returns>
        public DropDownList bindDdl(DropDownList ddl, int pId, int sltId, string defaultShow, int level, string levelStr)
        {
            // The table name is fixed here, so this drop-down always lists web_catalog whatever
            // table other methods work on.
            DataTable dt = this.getCatalogDt(pId,"web_catalog",0); //获取父类列表，web_catalog表示栏目表

            ListItem li = new ListItem();
            if (dt.Rows.Count > 0)
            {
                if (level == 0)
                {
                    li.Text = defaultShow;
                    li.Value = "0";
                    ddl.Items.Add(li);
                }
                level++;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    li = new ListItem();
                    li.Text = "";
                    for (int j = 0; j < level; j++)
                    {
                        li.Text += levelStr;
                    }
                    li.Text += dt.Rows[i]["catalogName"].ToString();
                    li.Value = dt.Rows[i]["id"].ToString();
                    ddl.Items.Add(li);
                    // This child query only decides whether to recurse; the recursive call fetches
                    // the same rows again itself.
                    DataTable dtChild = this.getCatalogDt(int.Parse(dt.Rows[i]["id"].ToString()), "web_catalog", 0);
                    if (dtChild.Rows.Count > 0) this.bindDdl(ddl, int.Parse(dt.Rows[i]["id"].ToString()), sltId, defaultShow, level, levelStr);
                    // Selection is reapplied after every item added, so once the item whose value
                    // equals sltId is in the list it is found again on each later pass. An sltId
                    // of 0 or less leaves the selection untouched.
                    if (sltId > 0) ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByValue(sltId.ToString()));//选中绑定

                }

            }
            return ddl;
        }

        /// <summary>
        /// 绑定DataList
        /// </summary>
        /// <param name="cmdtyp"></param>
        /// <param name="mySql"></param>
        /// <param name="pId"></param>
        /// <param name="dl"></param>
        /// <param name="AspNetPager1"></param>
        /// <returns></returns>
        public DataList BindAspNetPage(CommandType cmdtyp, string mySql, int pId, DataList dl, AspNetPager AspNetPager1)
        {
            SqlParameter[] myParm = { new SqlParameter("@pId", SqlDbType.Int) };
            myParm[0].Value = pId;
            AspNetPager1.RecordCount = GetRowsCount(mySql, cmdtyp, pId);
            int structorder1 = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
            int structorder2 = AspNetPager1.PageSize;
            DataSet Ds = ExecuteSqlDsReapter(cmdtyp, mySql, structorder1, structorder2, "tb", myParm);
            dl.DataSource = Ds;
            dl.DataBind();
            // The summary text is rebuilt on every call, so it shows this query's total and the
            // pager's page count rather than earlier values.
            AspNetPager1.CustomInfoHTML = "<b>" + AspNetPager1.RecordCount.ToString() + "</b>Records&nbsp;";
            AspNetPager1.CustomInfoHTML = AspNetPager1.CustomInfoHTML + " <b>" + AspNetPager1.PageCount.ToString() + "</b>Pages&nbsp;";
            return dl;
        }
        /// <summary>
        /// 绑定repeater
        /// </summary>
        /// <param name="cmdtyp">类型</param>
        /// <param name="mySql">sql语句</param>
        /// <param name="pId">参数id</param>
        /// <param name="dl"></param>
        /// <param name="AspNetPager1"></param>
        /// <returns></returns>
        public Repeater BindAspNetPage(CommandType cmdtyp, string mySql, int pId, Repeater dl, AspNetPager AspNetPager1)
        {
            SqlParameter[] myParm = { new SqlParameter("@pId", SqlDbType.Int) };
            myParm[0].Value = pId;
            AspNetPager1.RecordCount = GetRowsCount(mySql, cmdtyp, pId);
            int structorder1 = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
            int structorder2 = AspNetPager1.PageSize;
            DataSet Ds = ExecuteSqlDsReapter(cmdtyp, mySql, structorder1, structorder2, "tb", myParm);
            dl.DataSource = Ds;
            dl.DataBind();
            AspNetPager1.CustomInfoHTML = "<b>" + AspNetPager1.RecordCount.ToString() + "</b>Records&nbsp;";
            AspNetPager1.CustomInfoHTML = AspNetPager1.CustomInfoHTML + " <b>" + AspNetPager1.PageCount.ToString() + "</b>Pages&nbsp;";
            return dl;
        }
        /// <summary>
        /// 绑定repeater
        /// </summary>
        /// <param name="cmdtyp">类型</param>
        /// <param name="mySql">sql语句</param>
        /// <param name="spId">参数</param>
        /// <param name="dl"></param>
        /// <param name="AspNetPager1"></param>
        /// <returns></returns>
        public Repeater BindAspNetPage(CommandType cmdtyp, string mySql, SqlParameter[] spId, Repeater dl, AspNetPager AspNetPager1)
        {
            AspNetPager1.RecordCount = GetRowsCount(mySql, cmdtyp, spId);  //获取记录总数
            int structorder1 = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);  //起始记录位置
            int structorder2 = AspNetPager1.PageSize;
            DataSet Ds = ExecuteSqlDsReapter(cmdtyp, mySql, structorder1, structorder2, "tb", spId);  //执行存储过程返回数据集
            dl.DataSource = Ds;  //前面存储过程返回的数据集
            dl.DataBind();
            AspNetPager1.CustomInfoHTML = "<b>" + AspNetPager1.RecordCount.ToString() + "</b>Records&nbsp;";  //统计信息
            AspNetPager1.CustomInfoHTML = AspNetPager1.CustomInfoHTML + " <b>" + AspNetPager1.PageCount.ToString() + "</b>Pages&nbsp;";
            return dl;
        }

        /// <summary>
        /// 绑定repeater
        /// </summary>
        /// <param name="cmdtyp">类型</param>
        /// <param name="mySql">sql语句</param>
        /// <param name="bh">编号</param>
        /// <param name="dl"></param>
        /// <param name="AspNetPager1"></param>
        /// <returns></returns>
        public Repeater BindAspNetPage(CommandType cmdtyp, string mySql, string bh, Repeater dl, AspNetPager AspNetPager1)
        {

            AspNetPager1.RecordCount = GetRowsCount(mySql, cmdtyp, bh);
            SqlParameter[] myParm = { new SqlParameter("@LBSX_BH", bh) };
            int structorder1 = AspNetPager1.PageSize * (AspNetPager1.CurrentPageIndex - 1);
            int structorder2 = AspNetPager1.PageSize;

            DataSet Ds = ExecuteSqlDsReapter(cmdtyp, mySql, structorder1, structorder2, "tb", myParm);

            dl.DataSource = Ds;
            dl.DataBind();
            AspNetPager1.CustomInfoHTML = "<b>" + AspNetPager1.RecordCount.ToString() + "</b>Records&nbsp;";
            AspNetPager1.CustomInfoHTML = AspNetPager1.CustomInfoHTML + " <b>" + AspNetPager1.PageCount.ToString() + "</b>Pages&nbsp;";
            return dl;
        }


        /// <summary>
        /// Runs mySql and keeps up to maxRecords rows, starting at row startRecord. Any failure
        /// returns an empty DataSet with no tables, so the list binds empty. The row count queried
        /// earlier by the callers is not caught and throws instead.
        /// </summary>
        public DataSet ExecuteSqlDsReapter(CommandType cmdTyp, string mySql, int startRecord, int maxRecords, string myTable, params SqlParameter[] param) //执行分页存储过程返回DataSet
        {
            // The connection is not opened here. SqlDataAdapter.Fill opens a closed connection
            // itself and closes it again, and the finally block closes it in any case.
            SqlConnection MyConn = new SqlConnection(SqlHelper.ConnectionString);
            SqlCommand MyCmd = new SqlCommand(mySql, MyConn);
            MyCmd.Parameters.Clear();
            MyCmd.CommandType = cmdTyp;
            if (param != null)
            {
                foreach (SqlParameter parm in param)
                {
                    MyCmd.Parameters.Add(parm);
                }
            }
            SqlDataAdapter TestDataAdp = new SqlDataAdapter(MyCmd); //实例化一个数据访问适配器
            DataSet TestDataSet1 = new DataSet();
            try
            {
                // Fill with a start record still runs the whole command. The rows before
                // startRecord are read and discarded by the adapter rather than skipped by the
                // query.
                TestDataAdp.Fill(TestDataSet1, startRecord, maxRecords, myTable); //执行存储过程（分页）
                return TestDataSet1;
            }
            catch (Exception)
            {
                return new DataSet();//读取存储过程发生错误时，返回空数据集
            }
            finally
            {
                // Runs on the success path as well as after an error, so the adapter and
                // connection are released before either DataSet reaches the caller.
                TestDataAdp.Dispose();//释放该数据访问适配器占用的内存
                MyConn.Close();

            }
        }

        private int GetRowsCount(string sql, CommandType cmdTyp, int pId) //用于分页获取记录总数
        {
            SqlParameter[] myParm = { new SqlParameter("@pId", SqlDbType.Int) };
            myParm[0].Value = pId;
            DataSet testDS = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, cmdTyp, sql, "Tc", myParm);
            int count = testDS.Tables[0].Rows.Count;//获取记录总数
            return count;
        }
        private int GetRowsCount(string sql, CommandType cmdTyp, string bh) //用于分页获取记录总数
        {
            SqlParameter[] myParm = { new SqlParameter("@LBSX_BH", bh) };

            DataSet testDS = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, cmdTyp, sql, "Tc", myParm);
            int count = testDS.Tables[0].Rows.Count;//获取记录总数
            return count;
        }
        /// <summary>
        /// Counts with whatever parameters the caller supplied, unchanged.
        /// </summary>
        private int GetRowsCount(string sql, CommandType cmdTyp, SqlParameter[] spId) //用于分页获取记录总数
        {
            DataSet testDS = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, cmdTyp, sql, "Tc", spId);
            int count = testDS.Tables[0].Rows.Count;//获取记录总数
            return count;
        }

        /// <summary>
        /// 生成菜单xml文件
        /// </summary>
        public void buildMenuXml(int pId)
        {
            function func = new function();
            DataTable dt = func.getCatalogDt(pId, "web_catalog",0);
            //生成时不对备注等数据进行处理，在调用的时候再进行显示处理
            XmlTextWriter xr = new XmlTextWriter(HttpContext.Current.Server.MapPath("/xml/newsMenu.xml"), System.Text.Encoding.UTF8);
            xr.Formatting = Formatting.Indented;
            xr.WriteStartDocument();
            xr.WriteStartElement("root");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                xr.WriteStartElement("catalog");
                xr.WriteAttributeString("catalogId", dt.Rows[i]["id"].ToString());
                xr.WriteAttributeString("catalogName", dt.Rows[i]["catalogName"].ToString());
                //获取子类
                DataTable dtChild = func.getCatalogDt(int.Parse(dt.Rows[i]["id"].ToString()), "web_catalog", 0);
                if (dtChild.Rows.Count > 0)
                {
                    for (int j = 0; j < dtChild.Rows.Count; j++)
                    {
                        xr.WriteStartElement("catalog");
                        xr.WriteAttributeString("catalogId", dtChild.Rows[j]["id"].ToString());
                        xr.WriteAttributeString("catalogName", dtChild.Rows[j]["catalogName"].ToString());
                        xr.WriteEndElement();//End  catalog
                    }
                }
                xr.WriteEndElement();//End  catalog
            }
            xr.WriteEndElement();//End root
            xr.WriteEndDocument();
            xr.Close();
            dt.Dispose();

        }
        /// <summary>
        /// 空xml
        /// </summary>
        /// <returns></returns>
        public XmlReader getNullXml()
        {
            // Returns the XmlReader that SqlHelper produces for spNoDataXml, called without
            // parameters.
            return SqlHelper.ExXmlReader(SqlHelper.ConnectionString, CommandType.StoredProcedure, "spNoDataXml");

        }
    }
}
