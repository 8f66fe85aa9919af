using System.Data;
using System.Data.SqlClient;
using System.Xml;
using Model;

namespace Bll
{
    /// <summary>
    /// 产品列表
    /// </summary>
    public class Productlist
    {
        private static SqlServerTask.Productlist Uip=new SqlServerTask.Productlist();

        /// <summary>
        /// 产品处理
        /// </summary>
        /// <returns>True or False</returns>
        public static bool Productoper(Db_Product Products)
        {
            return Uip.ProductOper(Products);
        }
        
        /// <summary>
        /// 产品删除
        /// </summary>
        /// <param name="Products">实体类Model</param>
        /// <returns>True or False</returns>
        public static bool ProductDel(Db_Product Products)
        {
            return Uip.ProductDel(Products);
        }

        /// <summary>
        /// 产品列表
        /// </summary>
        /// <param name="NewPageIndex">当前页面</param>
        /// <param name="PageSize">每页显示条数</param>
        /// <param name="Recordcount">总记录数</param>
        /// <returns>内存表</returns>
        public static DataTable Productlists(int NewPageIndex, int PageSize, Db_ProductSch mdl, out int Recordcount)
        {
            return Uip.ProductList(NewPageIndex, PageSize, mdl, out Recordcount);
        }
        /// <summary>
        /// 产品功能
        /// </summary>
        public string ProductFunc(int vl,string target,string chgStr,string sql)
        {
            return Uip.ProductFunc(vl,target,chgStr,sql);
        }

        /// <summary>
        /// 产品浏览
        /// </summary>
        /// <param name="ProductID">实体类Model</param>
        /// <returns>DataTable内存表</returns>
        public static DataTable ProductView(Db_Product ProductID)
        {
            return Uip.ProductView(ProductID);
        }

        /// <summary>
        /// 获取同目录下下一个产品ID
        /// </summary>
        /// <param name="obj">实体产品类</param>
        /// <returns>DataTable</returns>
        public DataTable ProductNextId(Db_Product obj)
        {
            return Uip.ProductNextId(obj);
        }

        /// <summary>
        /// 获取同目录下上一个产品ID
        /// </summary>
        /// <param name="obj">实体产品类</param>
        /// <returns>DataTable</returns>
        public DataTable ProductPrevId(Db_Product obj)
        {
            return Uip.ProductPrevId(obj);
        }

        /// <summary>
        /// 取产品目录
        /// </summary>
        public DataRow getCatalogId(int id)
        {
            return Uip.getCatalogId(id);
        }

        /// <summary>
        /// 生成产品列表XML
        /// </summary>
        /// <param name="bigId"></param>
        public XmlReader getXmlList(string bigId)
        {
            return Uip.getXmlList(bigId);
        }
        /// <summary>
        /// 生成产品列表XML
        /// </summary>
        public XmlReader getXmlList()
        {
            return Uip.getXmlList();
        }

        /// <summary>
        /// 取首页产品  目录
        /// </summary>
        public XmlReader getIndexCatalogXmlList()
        {
            return Uip.getIndexCatalogXmlList();
        }

        public XmlReader getXmlFeature(string typ)
        {
            return Uip.getXmlFeature(typ);
        }

        /// <summary>
        /// 检索产品列表
        /// </summary>
        public XmlReader getXmlSch(string key, string catalog, string age, string price) 
        {
            return Uip.getXmlSch(key,catalog,age,price);
        }
        /// <summary>
        /// 浏览详细产品
        /// </summary>
        public XmlReader getXmlDetail(int id)
        {
            return Uip.getXmlDetail(id);
        }

        public string getXmlSchTest(string key, string catalog, string age, string price)
        {
            return Uip.getXmlSchTest(key, catalog, age, price);
        }

        /// <summary>
        /// 生成推荐 XML
        /// </summary>
        public void buildFeatureXml()
        {
            Uip.buildFeatureXml();
        }
    }
}
