using System;
namespace Model{
		/// <summary>
	/// Db_ProductSch:实体类(属性声明)。
	/// </summary>
	public class Db_ProductSch
	{
		public Db_ProductSch()
		{}
		#region Model
		/// <summary>
		/// catalogId reads 0 when unset.
		/// </summary>
		private int _catalogId;
		private string _feature;
		private string _key;
		/// <summary>
		/// The backing field is named type1 while the property is Type; both hold the same value.
		/// </summary>
		private string type1;
		public int catalogId
		{
			set{ _catalogId=value;}
			get{return _catalogId;}
		}
		/// <summary>
		/// 特征
		/// </summary>
		public string feature
		{
			set{ _feature=value;}
			get{return _feature;}
		}
		/// <summary>
		/// 关键词
		/// </summary>
		public string key
		{
			set{ _key=value;}
			get{return _key;}
		}
		/// <summary>
		/// 类型
		/// </summary>
		public string Type
		{
			set{ type1=value;}
			get{return type1;}
		}
		#endregion Model
	}
}
