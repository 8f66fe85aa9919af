/*
 * Forwards product category and attribute queries and XML builds to one static
 * SqlServerTask.ProductClass object. The list methods are static, return its DataTable and pass
 * the total row count back through the out parameter. The two build methods are instance methods
 * but still go through the same static object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace Bll
{
    /// <summary>
    /// 产品列表
    /// </summary>
    public class ProductClass
    {
        /// <summary>
        /// One object for the whole type, reached by both the static and the instance methods.
        /// </summary>
        private static SqlServerTask.ProductClass Uip=new SqlServerTask.ProductClass();
        
        /// <summary>
        /// 产品类别列表
        /// </summary>
        /// <param name="NewPageIndex">当前页数</param>
        /// <param name="PageSize">每页数量</param>
        /// <param name="Recordcount">总记录数</param>
        /// <returns>内存表</returns>
        public static DataTable Proclasslist(int NewPageIndex,int PageSize, out int Recordcount,int Type)
        {
            return Uip.Proclasslist(NewPageIndex,PageSize,out Recordcount,Type);
        }

        /// <summary>
        /// 取首页推荐xml
        /// </summary>
        public void buildIndexProXml()
        {
            // Needs a ProductClass instance, although the work goes to the shared static Uip.
            Uip.buildIndexProXml();
        }
        
        /// <summary>
        /// 产品类别列表(返回DataTable)
        /// </summary>
        public static DataTable Proclasslist(SqlParameter[] param,string proc_name ,out int Recordcount)
        {
            return Uip.Proclasslist(param,proc_name,out Recordcount);
        }
        /// <summary>
        /// 产品属性列表(后台)
        /// </summary>
        public static DataTable ProAttlist(int NewPageIndex, int PageSize, out int Recordcount, int Type)
        {
            return Uip.ProAttlist(NewPageIndex, PageSize, out Recordcount, Type);
        }

        /// <summary>
        /// 生成目录列表Xml
        /// </summary>
        public void buildCatalogXml(string pId)
        {
            Uip.buildCatalogXml(pId);
        }
        
    }
}
