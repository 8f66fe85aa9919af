/*
 * Holds one order as a flat record: who placed it, consignee address and contact fields, delivery
 * and payment codes, pay and order state, dates, a total, a product name and count, a remark and
 * an error text. Three constructors fill different subsets of the fields and leave the rest at
 * their defaults, so callers set the remaining values through properties afterwards. Every
 * property reads and writes its field directly without validation or conversion.
 */
namespace Model
{
    /// <summary>
    /// One order with its delivery and payment details.
    /// </summary>
    public class Db_Orders
    {
        #region 变量

        /// <summary>
        /// The order number is kept as a string, so no numeric format or length is enforced here.
        /// </summary>
        private string _aOrderID;
        private string _aUserID;
        private int _aProID;
        private string _aConsignee;
        private bool _aIsState;
        private string _acountry;
        private string _asheng;
        private string _acity;
        private string _aAddress;
        private string _aPostCode;
        private string _aEmail;
        private string _aTelPhone;
        private string _aMobile;
        /// <summary>
        /// Delivery method, payment method and order state are bare int codes; this class defines
        /// no meanings or allowed range for them, so any int is accepted and an unset one reads 0.
        /// </summary>
        private int _aDelivery;
        private int _aPay;
        private bool _aPayState;
        /// <summary>
        /// Order and send dates are strings rather than DateTime, so their format is whatever the
        /// caller writes, and nothing here parses or compares them.
        /// </summary>
        private string _aOrderDate;
        private string _aSendDate;
        /// <summary>
        /// aTotalPrice is stored as given; nothing in this class sums line items or applies a
        /// discount to produce it.
        /// </summary>
        private decimal _aTotalPrice;
        private int _aOrderState;
        private string _errormsg;
        /// <summary>
        /// Product name and count sit on the order itself, alongside the single int product id in
        /// _aProID.
        /// </summary>
        private string _proName;
        private int _proNumber;
        private string _remark;
        #endregion 变量

        #region 构造函数

        /// <summary>
        /// Leaves every field at its default: strings null, ints 0, bools false, decimal 0.
        /// </summary>
        public Db_Orders() { }

        /// <param name="aconsignee">收货人</param>
        /// <param name="sheng">省份</param>
        /// <param name="city">城市</param>
        /// <param name="address">地址</param>
        /// <param name="postcode">邮政编码</param>
        /// <param name="email">EMAIL</param>
        /// <param name="tel">电话</param>
        /// <param name="mobile">手机</param>
        public Db_Orders(string aconsignee,string sheng,string city,string address,string postcode,string email,string tel,string mobile)
        {
            // Copies the eight address and contact arguments straight into their fields; country,
            // order id, user id and every other field keep their defaults, e.g. aCountry stays
            // null and aPay stays 0.
            _aConsignee = aconsignee;
            _asheng = sheng;
            _acity = city;
            _aAddress = address;
            _aPostCode = postcode;
            _aEmail = email;
            _aTelPhone = tel;
            _aMobile = mobile;
        }

        /// <param name="pay">支付方式</param>
        public Db_Orders(int pay)
        {
            // Sets only the payment method code; for new Db_Orders(3), aPay reads 3 while
            // aOrderState reads 0 and aPayState reads false.
            _aPay = pay;
        }
        #endregion 构造函数

        #region 属性

        /// <summary>
        ///产品名称
        /// </summary>
        public string ProName
        {
            get { return _proName; }
            set { _proName = value; }
        }

        /// <summary>
        ///产品数量
        /// </summary>
        public int ProNumber
        {
            get { return _proNumber; }
            set { _proNumber = value; }
        }

        /// <summary>
        ///订单编号
        /// </summary>
        public string aOrderID
        {
            get { return _aOrderID; }
            set { _aOrderID = value; }
        }

        /// <summary>
        /// Free-text remark with no length limit, null until assigned.
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        ///会员编号
        /// </summary>
        public string aUserID
        {
            get { return _aUserID; }
            set { _aUserID = value; }
        }

        /// <summary>
        ///产品编号
        /// </summary>
        public int aProID
        {
            get { return _aProID; }
            set { _aProID = value; }
        }

        /// <summary>
        ///收货人
        /// </summary>
        public string aConsignee
        {
            get { return _aConsignee; }
            set { _aConsignee = value; }
        }

        /// <summary>
        ///是否企业
        /// </summary>
        public bool aIsState
        {
            get { return _aIsState; }
            set { _aIsState = value; }
        }

        /// <summary>
        ///国家
        /// </summary>
        public string aCountry
        {
            get { return _acountry; }
            set { _acountry = value; }
        }

        /// <summary>
        ///省份
        /// </summary>
        public string asheng
        {
            get { return _asheng; }
            set { _asheng = value; }
        }

        /// <summary>
        ///城市
        /// </summary>
        public string acity
        {
            get { return _acity; }
            set { _acity = value; }
        }

        /// <summary>
        ///地址
        /// </summary>
        public string aAddress
        {
            get { return _aAddress; }
            set { _aAddress = value; }
        }

        /// <summary>
        ///邮编
        /// </summary>
        public string aPostCode
        {
            get { return _aPostCode; }
            set { _aPostCode = value; }
        }

        /// <summary>
        ///EMAIL
        /// </summary>
        public string aEmail
        {
            get { return _aEmail; }
            set { _aEmail = value; }
        }

        /// <summary>
        ///联系电话
        /// </summary>
        public string aTelPhone
        {
            get { return _aTelPhone; }
            set { _aTelPhone = value; }
        }

        /// <summary>
        ///手机
        /// </summary>
        public string aMobile
        {
            get { return _aMobile; }
            set { _aMobile = value; }
        }

        /// <summary>
        ///送货方式
        /// </summary>
        public int aDelivery
        {
            get { return _aDelivery; }
            set { _aDelivery = value; }
        }

        /// <summary>
        ///支付方式
        /// </summary>
        public int aPay
        {
            get { return _aPay; }
            set { _aPay = value; }
        }

        /// <summary>
        ///是否过款
        /// </summary>
        public bool aPayState
        {
            // aPayState is independent of aPay; setting a payment method does not mark the order
            // as paid.
            get { return _aPayState; }
            set { _aPayState = value; }
        }

        /// <summary>
        ///订单日期
        /// </summary>
        public string aOrderDate
        {
            get { return _aOrderDate; }
            set { _aOrderDate = value; }
        }

        /// <summary>
        ///发货日期
        /// </summary>
        public string aSendDate
        {
            get { return _aSendDate; }
            set { _aSendDate = value; }
        }

        /// <summary>
        ///折扣价格
        /// </summary>
        public decimal aTotalPrice
        {
            get { return _aTotalPrice; }
            set { _aTotalPrice = value; }
        }

        /// <summary>
        ///定单状态
        /// </summary>
        public int aOrderState
        {
            get { return _aOrderState; }
            set { _aOrderState = value; }
        }

        /// <summary>
        ///异常处理
        /// </summary>
        public string ErrorMsg
        {
            // ErrorMsg is a text slot on the record, separate from the order data; nothing in this
            // class sets it.
            get { return _errormsg; }
            set { _errormsg = value; }
        }
        #endregion 属性
    }
}
