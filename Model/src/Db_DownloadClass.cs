/*
 * Plain data holder for a class record: an int ID, a name, a related class ID, and two text slots
 * for an error message and a state value. Each is exposed through a get/set property with no
 * validation.
 */
namespace Model
{
    //下载类
  public class Db_DownloadClass
    {
        #region 变量

        /// <summary>
        /// Until assigned, the int fields read 0 and the string fields read null, so a caller
        /// cannot tell an unset ID from an ID of 0.
        /// </summary>
        private int _ID;
        private string _aClsName;
        private int _aClsID;
        private string _ErrorMsg;
        private string _Statevalue;
      
        #endregion 变量

        #region 属性

        /// <summary>
        ///类ID
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        ///类名称
        /// </summary>
        public string aClsName
        {
            get { return _aClsName; }
            set { _aClsName = value; }
        }

        /// <summary>
        ///关联类
        /// </summary>
        public int aClsID
        {
            get { return _aClsID; }
            set { _aClsID = value; }
        }

        /// <summary>
        /// 异常消息
        /// </summary>
        public string ErrorMsg
        {
            get { return _ErrorMsg; }
            set { _ErrorMsg = value; }
        }

        /// <summary>
        /// 返回值
        /// </summary>
        public string Statevalue
        {
            get { return _Statevalue; }
            set { _Statevalue = value; }
        }

        #endregion 属性
    }
}
