using System.Data;
using Model;
using System.Data.SqlClient;
using System.Xml;

namespace Bll
{
    /// <summary> 
    /// 订单业务逻辑类
    /// </summary>
    public class Order
    {
        private static SqlServerTask.Order Uip = new SqlServerTask.Order();
        /// <summary>
        /// 新订单号(下单时间到毫秒),订单和它的明细共用
        /// </summary>
        public static string OrderID()
        {
            return System.DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }
        /// <summary>
        /// 订单浏览
        /// </summary>
        /// <returns>内存表</returns>
        public static DataTable ViewUser(web_memPerson UserInfo)
        {
            return Uip.View(UserInfo);
        }
        /// <summary>
        /// 订单添加
        /// </summary>
        /// <param name="OrderAdd">实体类(订单类别)</param>
        /// <returns>True or False</returns>
        public static bool Add(Db_Orders OrderAdd)
        {
            return Uip.Add(OrderAdd);
        }
        /// <summary>
        /// 订单详细添加
        /// </summary>
        /// <param name="ItemAdd">Model类</param>
        /// <returns>True Or False</returns>
        public static bool Add(Db_LineItem ItemAdd)
        {
            return Uip.Add(ItemAdd);
        }
        public static DataTable Orderlist(int newpageindex, int pagesize, out int recordcount)
        {
            return Uip.GetList(newpageindex, pagesize, out recordcount);
        }
        /// <summary>
        /// 删除订单项目
        /// </summary>
        /// <param name="OrderDel">订单删除Model类</param>
        /// <returns>True Or False</returns>
        public static bool Del(Db_Orders OrderDel)
        {
            return Uip.Del(OrderDel);
        }
        /// <summary>
        /// 浏览订单具体
        /// </summary>
        /// <returns>内存表</returns>
        public static DataTable Itemview(Db_LineItem Lineitem)
        {
            return Uip.View(Lineitem);
        }
        /// <summary>
        /// 收银台表单更新
        /// </summary>
        public bool updateOrder(SqlParameter[] pars)
        {
            return Uip.updateOrder(pars);
        }
        /// <summary>
        /// 检查合同号是否已经存在
        /// </summary>
        public bool checkHeTongID(string HeTongID, string orderID)
        {
            return Uip.checkHeTongID(HeTongID, orderID);
        }
        /// <summary>
        /// 增加新订单
        /// </summary>
        public bool addOrder(SqlParameter[] pars)
        {
            return Uip.addOrder(pars);
        }
        /// <summary>
        /// 开户初始密碼檢查
        /// </summary>
        public bool checkPWD(string htID, string pwd, bool isOrderID)
        {
            return Uip.checkPWD(htID, pwd, isOrderID);
        }
        /// <summary>
        /// 订单浏览
        /// </summary>
        /// <returns>内存表</returns>
        public static DataTable Orderview(Db_Orders Orderlist)
        {
            return Uip.View(Orderlist);
        }

        public XmlReader getOrderInfo(string hetong, int type)
        {
            return Uip.getOrderInfo(hetong, type);
        }
        /// <summary>
        /// 订单浏览修改
        /// </summary>
        /// <returns>True or False</returns>
        public static bool Edit(Db_Orders OrderEdit)
        {
            return Uip.Edit(OrderEdit);
        }

        /// <summary>
        /// 取订单记录
        /// </summary>
        public XmlReader getXmlList(string account)
        {
            return Uip.getXmlList(account);
        }

        /// <summary>
        /// 取订单详细
        /// </summary>
        public XmlReader getXmlDetail(string orderId)
        {
            return Uip.getXmlDetail(orderId);
        }

        /// <summary>
        /// 取订单内容
        /// </summary>
        public XmlReader getXmlProDetail(string orderId)
        {
            return Uip.getXmlProDetail(orderId);
        }
       
    }
}
