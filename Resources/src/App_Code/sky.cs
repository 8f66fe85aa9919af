/*
 * Static entry points that hand procedure names and Hashtable parameters to Bll.sky_temp, plus
 * GetBH, which computes the next class code by querying pro_class directly.
 */
using System.Collections;
using System.Data;
using System.Data.SqlClient;

/// <summary>
/// 产品页的存储过程助手: Hashtable 的键是参数名(不带@)
/// </summary>
public static class sky
{
    public static DataSet Return_DataSet(string proc_name)
    {
        return new Bll.sky_temp().ty_up(proc_name);
    }

    public static DataSet Return_DataSet(Hashtable ht, string proc_name)
    {
        return new Bll.sky_temp().ty_up(ht, proc_name);
    }

    /// <summary>
    /// 模式"添加"执行 add_proc, 其余模式(编辑/修改/删除)执行 up_proc; 影响行数大于0为成功
    /// </summary>
    public static bool Up_Del(Hashtable ht, string mode, string add_proc, string up_proc)
    {
        return new Bll.sky_temp().al_up(Bll.sky_temp.Return_Parm(ht), mode == "添加" ? add_proc : up_proc);
    }

    /// <summary>
    /// 上级编号下的下一个子类编号(每级3位): "" -> "001", "001" 下已有 "001002" -> "001003"
    /// </summary>
    public static string GetBH(string bh)
    {
        // Each underscore in the LIKE pattern matches exactly one character, so only codes three
        // characters longer than bh are counted.
        object max = SqlServerTask.SqlHelper.ExecuteScalar(SqlServerTask.SqlHelper.ConnectionString, CommandType.Text,
            "select max(class_bh) from pro_class where class_bh like @bh", new SqlParameter("@bh", bh + "___"));
        // No match returns null or DBNull, whose string is empty, so numbering starts at 1.
        // Example: bh "001" with max "001009" gives 9 + 1 = 10, formatted as "010", result
        // "001010". After "999" the suffix becomes "1000", four characters long.
        return bh + (max == null || max.ToString() == "" ? 1 : int.Parse(max.ToString().Substring(bh.Length)) + 1).ToString("000");
    }
}
