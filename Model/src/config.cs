/*
 * Holds the site's general settings as one record: a title prefix, suffix and default, default
 * keywords and description, and the width and height of the small and large product pictures. Each
 * property only reads or writes its backing field, with no check or conversion.
 */
namespace Model{
/// <summary>
/// 常规设置 实体
/// </summary>
public class config
{
		#region Model
		private int _id;
		private string _titleBegin;
		private string _titleEnd;
		private string _titleDefault;
		private string _keyDefault;
		private string _desDefault;
		/// <summary>
		/// The four picture sizes are short, so each holds -32768 to 32767 and reads 0 until it is
		/// set.
		/// </summary>
		private short _proSmlPicWidth;
		private short _proSmlPicHeight;
		private short _proBigPicWidth;
		private short _proBigPicHeight;
		/// <summary>
		/// On a new instance id is 0 and every string property is null until assigned.
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 标题前缀
		/// </summary>
		public string titleBegin
		{
			set{ _titleBegin=value;}
			get{return _titleBegin;}
		}
		/// <summary>
		/// 标题后缀
		/// </summary>
		public string titleEnd
		{
			set{ _titleEnd=value;}
			get{return _titleEnd;}
		}
		/// <summary>
		/// 网页标题
		/// </summary>
		public string titleDefault
		{
			set{ _titleDefault=value;}
			get{return _titleDefault;}
		}
		/// <summary>
		/// 网页关键词
		/// </summary>
		public string keyDefault
		{
			set{ _keyDefault=value;}
			get{return _keyDefault;}
		}
		/// <summary>
		/// 网页描述
		/// </summary>
		public string desDefault
		{
			set{ _desDefault=value;}
			get{return _desDefault;}
		}
		/// <summary>
		/// 产品缩略图尺寸
		/// </summary>
		public short proSmlPicWidth
		{
			set{ _proSmlPicWidth=value;}
			get{return _proSmlPicWidth;}
		}
		public short proSmlPicHeight
		{
			set{ _proSmlPicHeight=value;}
			get{return _proSmlPicHeight;}
		}
		/// <summary>
		/// 产品大图尺寸
		/// </summary>
		public short proBigPicWidth
		{
			set{ _proBigPicWidth=value;}
			get{return _proBigPicWidth;}
		}
		public short proBigPicHeight
		{
			set{ _proBigPicHeight=value;}
			get{return _proBigPicHeight;}
		}
		#endregion Model
}
}
