/*
 * Wraps a SqlServerTask.Video object created with each Bll.Video instance and forwards list, bulk
 * delete and XML build calls to it, returning its results as given.
 */
using System.Data;
using Model;
using System.Data.SqlClient;
namespace Bll
{
    /// <summary>
	///Video业务类
	/// </summary>
	public class Video
	{
		private SqlServerTask.Video video = new SqlServerTask.Video();

		/// <summary>
		/// 取视频列表
		/// </summary>
		public DataSet GetVedioInfo(string strWhere)
		{ 
			return video.GetVedioInfo(strWhere);
		}
		
		/// <summary>
		/// 批量删除视频
		/// </summary>
		/// <param name="delStr">要删除的id列表</param>
		public int DeleteMulti(string delStr)
		{ 
			// delStr is passed on unchanged.
			return video.DeleteMulti(delStr);
		}
		
		/// <summary>
		/// 生成视频列表Xml
		/// </summary>
		public void buildVedioXml()
		{ 
			video.buildVedioXml();
		}
	}
}
