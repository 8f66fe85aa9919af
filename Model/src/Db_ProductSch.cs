/*
 * Holds search criteria as a catalog number plus feature, key and type strings, each stored and
 * returned unchanged.
 */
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
		private int _catalogId;
		private string _feature;
		private string _key;
		private string _type;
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
			set{ _type=value;}
			get{return _type;}
		}
		#endregion Model
	}
}
