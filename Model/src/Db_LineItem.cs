/*
 * Holds one order line: the order it belongs to, its item and product ids, the quantity and unit
 * price, and an error text. All of them are set and read through pass-through properties with no
 * checks.
 */
namespace Model
{
/// <summary>
///订单详细
/// </summary>
   public class Db_LineItem
    {
        #region 变量

        /// <summary>
        /// The order id is a string here while the item and product ids are ints, matching the
        /// string order number on Db_Orders.
        /// </summary>
        private string _aOrderID;
        private int _aItemID;
        private int _aProductID;
        private int _aQuantity;
        /// <summary>
        /// No line total is stored or computed; a caller needing one multiplies, e.g. aQuantity 2
        /// and aPrice 9.50 give 19.00.
        /// </summary>
        private decimal _aPrice;
        private string _errormsg;

        #endregion 变量

        #region 属性

        /// <summary>
        ///订单表ID
        /// </summary>
        public string aOrderID
        {
            get { return _aOrderID; }
            set { _aOrderID = value; }
        }

        /// <summary>
        ///订单项目ID
        /// </summary>
        public int aItemID
        {
            get { return _aItemID; }
            set { _aItemID = value; }
        }

        /// <summary>
        ///产品ID
        /// </summary>
        public int aProductID
        {
            get { return _aProductID; }
            set { _aProductID = value; }
        }

        /// <summary>
        ///购买数量
        /// </summary>
        public int aQuantity
        {
            get { return _aQuantity; }
            set { _aQuantity = value; }
        }

        /// <summary>
        ///产品价格
        /// </summary>
        public decimal aPrice
        {
            get { return _aPrice; }
            set { _aPrice = value; }
        }

        /// <summary>
        ///异常报告
        /// </summary>
        public string ErrorMsg
        {
            get { return _errormsg; }
            set { _errormsg = value; }
        }


        #endregion 属性
    }
}
