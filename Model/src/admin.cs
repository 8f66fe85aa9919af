/*
 * Plain data holder for an admin record: four private fields, each read and written unchanged
 * through a same-named property, with no checks or defaults beyond the type defaults.
 */
namespace Model{
/// <summary>
///  实体
/// </summary>
public class admin
{
		#region Model
		private int m_id;
		private string m_adminName;
		private string m_adminPass;
		private int m_schoolId;
		public int id
		{
			set{ m_id=value;}
			get{return m_id;}
		}
		public string adminName
		{
			set{ m_adminName=value;}
			get{return m_adminName;}
		}
		public string adminPass
		{
			set{ m_adminPass=value;}
			get{return m_adminPass;}
		}
		public int schoolId
		{
			set{ m_schoolId=value;}
			get{return m_schoolId;}
		}
		#endregion Model
}
}
