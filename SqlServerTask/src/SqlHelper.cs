/*
 * Static ADO.NET helper for SQL Server. Each Execute method builds a SqlCommand and passes it
 * through PrepareCommand, which opens the connection if needed, attaches any transaction and
 * copies the parameters in. The command then runs as a non-query, a scalar, a reader, a DataSet
 * fill or an XML read. Overloads that take a connection string open and close their own
 * connection, except ExecuteReader, which hands it to the returned reader. Overloads that take a
 * SqlConnection or a transaction leave the connection to the caller. The default connection string
 * and language are read from configuration once, and a synchronized hashtable caches parameter
 * arrays that are handed out as clones.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Web;  
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Configuration;

namespace SqlServerTask
{
	public abstract class SqlHelper
	{
		public SqlHelper()
		{
		}

//----------------------变量开始-------------------------
		//连接字符
		private static string _ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["SqlConnectionString"].ToString();
		/// <summary>
		/// Backed by the SqlConnectionString entry, read when the class is first used; if that
		/// entry is missing, the first use of SqlHelper fails with a type-initialization error.
		/// Setting it changes the default for every later caller in the process, including the
		/// ExecuteScalar overload that takes no connection string.
		/// </summary>
		public static string ConnectionString
		{
			set
			{
				_ConnectionString = value;
			}
			get
			{
				return _ConnectionString;	
			}
		}
		
		/// <summary>
		/// Read from the defaultLanguage app setting during type initialization, so a missing
		/// setting fails the same way as a missing connection string; the setter changes it
		/// process-wide.
		/// </summary>
		private static string _lang = System.Configuration.ConfigurationManager.AppSettings["defaultLanguage"].ToString();
		public static string lang
		{
			set
			{
				_lang=value;
			}
			get
			{
				return _lang;	
			}
		}

		//参数缓存
		private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());

//----------------------变量结束-------------------------

//-----------------执行SQL语句开始---------------------------------
		/// <summary>
		/// 执行SQL语句到数据库
		/// </summary>
		/// <param name="ConnectionString">数据库连接字符</param>
		/// <param name="cmdType">语句类型</param>
		/// <param name="cmdText">语句文本</param>
		/// <param name="commandParameters">参数</param>
		/// <returns>受影响的行数</returns>
		public static int ExecuteNonQuery(string ConnectionString,CommandType cmdType,string cmdText,params SqlParameter[] commandParameters)
		{
			SqlCommand cmd=new SqlCommand();
			// The using block closes the connection whether the command returns or throws.
			using(SqlConnection conn=new SqlConnection(ConnectionString)) 
			{						
				PrepareCommand(cmd,conn,null,cmdType,cmdText,commandParameters);
				int val = cmd.ExecuteNonQuery();
				// Clearing detaches the caller's SqlParameter objects, because a parameter can
				// belong to only one command's collection at a time; without it, reusing the same
				// array in another command would throw.
				cmd.Parameters.Clear();
				return val;
			}
		}
		/// <summary>
		/// 执行SQL语句到数据库
		/// </summary>
		/// <param name="connection">数据库连接对象</param>
		/// <param name="cmdType">语句类型</param>
		/// <param name="cmdText">语句文本</param>
		/// <param name="commandParameters">参数</param>
		/// <returns>受影响的行数</returns>
		public static int ExecuteNonQuery(SqlConnection connection,CommandType cmdType,string cmdText,params SqlParameter[] commandParameters)
		{
			// The caller owns this connection: PrepareCommand opens it if it is closed, and it is
			// left open after return.
			SqlCommand cmd=new SqlCommand();
			PrepareCommand(cmd,connection,null,cmdType,cmdText,commandParameters);
			int val = cmd.ExecuteNonQuery();
			cmd.Parameters.Clear();
			return val;
		}

		/// <summary>
		/// 执行SQL语句到数据库
		/// </summary>
		/// <param name="trans">数据库连接事务</param>
		/// <param name="cmdType">语句类型</param>
		/// <param name="cmdText">语句文本</param>
		/// <param name="commandParameters">参数</param>
		/// <returns>受影响的行数</returns>
		public static int ExecuteNonQuery(SqlTransaction trans,CommandType cmdType,string cmdText,params SqlParameter[] commandParameters)
		{
			SqlCommand cmd=new SqlCommand();
			// Runs on the transaction's own connection and enlists the command in it; committing
			// or rolling back stays with the caller.
			PrepareCommand(cmd,trans.Connection,trans,cmdType,cmdText,commandParameters);
			int val = cmd.ExecuteNonQuery();
			cmd.Parameters.Clear();
			return val;
		}
		/// <summary>
		/// 逐行读取SQL语句查询结果
		/// </summary>
		/// <param name="connectionString">数据库连接字符</param>
		/// <param name="cmdType">语句类型</param>
		/// <param name="cmdText">语句文本</param>
		/// <param name="commandParameters">参数</param>
		/// <returns>以SQLDataReader格式返回查询结果</returns>
		public static SqlDataReader ExecuteReader(string connectionString,CommandType cmdType,string cmdText,params SqlParameter[] commandParameters)
		{
			//创建并初始化命令
			SqlCommand cmd=new SqlCommand();
			//创建并初始化连接
			SqlConnection conn=new SqlConnection(connectionString);
			try
			{
				PrepareCommand(cmd,conn,null,cmdType,cmdText,commandParameters);
				// CloseConnection ties the connection's lifetime to the reader, so the caller must
				// close or dispose the reader, and that in turn closes the connection.
				SqlDataReader reader=cmd.ExecuteReader(CommandBehavior.CloseConnection);
				cmd.Parameters.Clear();
				return reader;
			}
			catch
			{
				// No using block owns this connection, so it is closed here when preparing or
				// executing fails, and the original exception is then rethrown.
				conn.Close();
				throw;
			}
		}
		/// <summary>
		/// 执行SQL语句查询第一行，第一列值
		/// </summary>
		/// <param name="connectionString">数据库连接字符</param>
		/// <param name="cmdType">语句类型</param>
		/// <param name="cmdText">语句文本</param>
		/// <param name="commandParameters">参数</param>
		/// <returns>以object格式返回查询结果</returns>
		public static object ExecuteScalar(string connectionString,CommandType cmdType,string cmdText,params SqlParameter[] commandParameters)
		{
			SqlCommand cmd=new SqlCommand();
			using(SqlConnection conn=new SqlConnection(connectionString)) 
			{
				PrepareCommand(cmd,conn,null,cmdType,cmdText,commandParameters);
				// Returns the first column of the first row: null if no rows come back, and
				// DBNull.Value if that cell is SQL NULL.
				object val = cmd.ExecuteScalar();
				cmd.Parameters.Clear();
				return val;
			}
		}

		/// <summary>
		/// 执行SQL语句查询第一行，第一列值
		/// </summary>
		/// <param name="connection">数据库连接对象</param>
		/// <param name="cmdType">语句类型</param>
		/// <param name="cmdText">语句文本</param>
		/// <param name="commandParameters">参数</param>
		/// <returns>以object格式返回查询结果</returns>
		public static object ExecuteScalar(SqlConnection connection,CommandType cmdType,string cmdText,params SqlParameter[] commandParameters)
		{
			SqlCommand cmd=new SqlCommand();
			// As with the connection overload of ExecuteNonQuery, the connection is opened if
			// needed and left open.
			PrepareCommand(cmd,connection,null,cmdType,cmdText,commandParameters);
			object val = cmd.ExecuteScalar();
			cmd.Parameters.Clear();
			return val;
		}
		//重载 执行全局链接字符
		public static object ExecuteScalar(string cmdText,params SqlParameter[] commandParameters)
		{
			// Always uses the current static ConnectionString and plain-text command type.
			using(SqlConnection conn=new SqlConnection(_ConnectionString))
			{
				SqlCommand cmd=new SqlCommand();
				PrepareCommand(cmd,conn,null,CommandType.Text,cmdText,commandParameters);
				object val = cmd.ExecuteScalar();
				cmd.Parameters.Clear();
				return val;
			}
		}
		/// <summary>
		/// 把参数缓存存储到哈希表
		/// </summary>
		/// <param name="cacheKey">哈希键</param>
		/// <param name="commandParameters">参数</param>
		public static void CacheParameters(string cacheKey, params SqlParameter[] commandParameters) 
		{ 
			// Replaces any array already stored under the key; the stored array itself is kept,
			// which is why readers get copies from GetCachedParameters.
			parmCache[cacheKey] = commandParameters; 
		}
		
		/// <summary>
		/// 从哈希表中取出参数缓存
		/// </summary>
		/// <param name="cacheKey">哈希键</param>
		/// <returns>返回参数缓存</returns>
		public static SqlParameter[] GetCachedParameters(string cacheKey) 
		{ 
			SqlParameter[] cachedParms = (SqlParameter[])parmCache[cacheKey]; 
			
			// An unknown key yields null, not an empty array.
			if (cachedParms == null) 
				return null; 
			
			SqlParameter[] clonedParms = new SqlParameter[cachedParms.Length]; 
			int i = 0; 
			int j = cachedParms.Length;
			// Each parameter is cloned, so callers can set values on the copies without changing
			// the cached templates or attaching one object to two commands; a cached array of 3
			// yields 3 new objects.
			for (; i < j; i++)
				clonedParms[i] = (SqlParameter)((ICloneable)cachedParms[i]).Clone(); 
			
			return clonedParms; 
		}

		/// <summary>
		/// 准备命令
		/// </summary>
		/// <param name="cmd">命令</param>
		/// <param name="conn">连接</param>
		/// <param name="trans">事务</param>
		/// <param name="cmdType">命令类型</param>
		/// <param name="cmdText">命令文本</param>
		/// <param name="cmdParms">参数</param>
		private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans,CommandType cmdType, string cmdText, SqlParameter[] cmdParms)
		{
			// Opening only when not already open lets callers pass in an open connection, or a
			// transaction's connection, unchanged.
			if (conn.State != ConnectionState.Open)
				conn.Open();

			cmd.Connection = conn;
			cmd.CommandText = cmdText;

			if (trans != null)
				cmd.Transaction = trans;
			cmd.CommandType = cmdType;
			// Clearing first keeps parameters from an earlier use of this command from carrying
			// over; a null array adds no parameters.
			cmd.Parameters.Clear();
			if (cmdParms != null) 
			{
				foreach (SqlParameter parm in cmdParms)
				cmd.Parameters.Add(parm);
				
			}
		}

		// 返回 DataSet
		public static DataSet ExecuteDataSet(string connectionString,CommandType cmdType,string cmdText,string TableName,params SqlParameter[] commandParameters)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.Parameters.Clear();
			using(SqlConnection conn = new SqlConnection(connectionString))
			{
				//添加参数
				PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
				// The adapter reuses the prepared command; Fill finds the connection open and
				// leaves it open, and the using block closes it.
				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				DataSet ds = new DataSet();
				// The first result set becomes a table named TableName, and further result sets
				// get TableName1, TableName2 and so on.
				sda.Fill(ds,TableName);
				return ds;
			}
		}	

// 返回 DataSet
        public static DataSet ExecuteDataSet(SqlConnection connection,CommandType cmdType,string cmdText,string TableName,params SqlParameter[] commandParameters)
        {
			SqlCommand cmd = new SqlCommand();
			try
			{
				PrepareCommand(cmd, connection, null, cmdType, cmdText, commandParameters);
				SqlDataAdapter sda = new SqlDataAdapter(cmd);
				DataSet ds = new DataSet();
				sda.Fill(ds,TableName);
				return ds;
			}
			catch
			{
				// On failure the passed-in connection is closed before the exception is rethrown,
				// so the caller gets it back closed; on success it stays open.
				connection.Close();
				throw;
			}
        }


		//返回XML对象
// 取得  XmlReader 对象实例；
		public static XmlReader ExXmlReader(string connectionString,CommandType cmdType,string cmdText,params SqlParameter[] commandParameters)
		{
			SqlCommand cmd = new SqlCommand();
			SqlConnection conn = new SqlConnection(connectionString);
			try
			{
				//添加参数
				PrepareCommand(cmd, conn, null, cmdType, cmdText, commandParameters);
				// 先读入内存再关闭连接：关闭返回的 XmlReader 并不会关闭连接
				return new XPathDocument(cmd.ExecuteXmlReader()).CreateNavigator().ReadSubtree();
			}
			finally
			{
				// Runs after the document is fully loaded, or on failure; the returned reader
				// walks the in-memory document, not the connection.
				conn.Close();
			}
		}	
//-----------------执行SQL语句结束---------------------------------

	}
}
