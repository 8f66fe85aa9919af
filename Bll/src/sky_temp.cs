/*
 * Forwards delete, update and select calls to a SqlServerTask.sky_temp object. Three ty_up
 * overloads all end in the same call with a SqlParameter array and a procedure name: the Hashtable
 * overload builds that array with Return_Parm, and the name-only overload sends an empty array.
 */
using System.Data;
using Model;
using System.Data.SqlClient;
using System.Collections;

namespace Bll
{
	public class sky_temp
	{
		SqlServerTask.sky_temp sql=new SqlServerTask.sky_temp();
		
		public bool smy_del(int id)
		{
			return sql.smy_del(id);
		}
		
		public bool fwxm_up(string fw_name,decimal fw_price,string id)
		{
			return sql.fwxm_up(fw_name,fw_price,id);
		}
		
		public DataSet fwxm_select(string fw_id,string proc_name)
		{
			return sql.fwxm_select(fw_id,proc_name);
		}
		
		public bool fwxm_del(int id)
		{
			return sql.fwxm_del(id);
		}
		
		public bool lb_up(string lb_name,string pid,string afwxm,string id,string acontent)
		{
			return sql.lb_up(lb_name,pid,afwxm,id,acontent);
		}
		
		public DataSet lb_select(string lb_id,string proc_name)
		{
			return sql.lb_select(lb_id,proc_name);
		}
		
		public bool lb_del(int id)
		{
			return sql.lb_del(id);
		}
		
		public bool kf_del(int id)
		{
			return sql.kf_del(id);
		}
		
		public bool al_up(SqlParameter[] param,string proc_name)
		{
			return sql.al_up(param,proc_name);
		}
		
		public bool al_del(int id)
		{
			return sql.al_del(id);
		}
		
		public DataSet ty_up(SqlParameter[] param,string proc_name)
		{
			return sql.ty_up(param,proc_name);
		}
		
		public DataSet ty_up(Hashtable ht,string proc_name)
		{
			// Each Hashtable key becomes a parameter name, so keys must match the procedure's
			// parameter names without the @ sign.
			SqlParameter[] param=Return_Parm(ht);
			return sql.ty_up(param,proc_name);
		}
		
		public DataSet ty_up(string proc_name)
		{
			SqlParameter[] param=new SqlParameter[0];
			return sql.ty_up(param,proc_name);
		}
		
		public bool dd_del(int id)
		{
			return sql.dd_del(id);
		}
		
		public static SqlParameter[] Return_Parm(Hashtable ht)
		{
			// The array size equals ht.Count, so each entry fills one slot, in Hashtable
			// enumeration order, which is unspecified; for example, key id with value 5 gives one
			// parameter @id = 5.
			SqlParameter[] param=new SqlParameter[ht.Count];
			int i=0;
			foreach (DictionaryEntry de in ht)
			{
				param[i]=(new SqlParameter("@"+de.Key,de.Value));
				i++;
			}
			return param;
		}
	}
}
