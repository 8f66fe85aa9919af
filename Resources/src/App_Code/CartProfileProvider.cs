/*
 * Stores ASP.NET profile properties as name/value rows: one Profiles row per username and
 * application name, and one ProfileData row per saved property, linked to it through pId.
 * Initialize picks the connection string and the ADO.NET provider factory. Every later statement
 * goes through Run or Cmd, which bind values by position as @p0, @p1 and so on. GetPropertyValues
 * reads all rows of the user's profile in one query. SetPropertyValues first makes sure the
 * Profiles row exists, then replaces the row of each changed property.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.Common;
using System.Web.Profile;

/// <summary>
/// 个性化信息(Profile.ShoppingCart)的提供程序,存在连接字符串所指的 sqlite 库的 Profiles、ProfileData 表里(scripts/profile.sql)。
/// Mono 的 SqliteProfileProvider 保存时在自己的事务里另开连接更新 Profiles,库被锁住,保存总是失败,也不能删除;这里只用一个连接。
/// 按用户名查找(匿名用户的用户名是匿名 id),所以 Profile.GetProfile(匿名 id) 读到匿名用户的购物车。
/// </summary>
public class CartProfileProvider : ProfileProvider
{
    const string ProfileOf = "(SELECT pId FROM Profiles WHERE Username = @p0 AND ApplicationName = @p1)";
    /// <summary>
    /// Set once by Initialize and read by Run and GetPropertyValues, which open a new connection
    /// from them for each statement.
    /// </summary>
    string conn;
    DbProviderFactory factory;

    public override string ApplicationName { get; set; }

    /// <summary>
    /// An unknown connectionStringName leaves cs null, so the next line throws. The base class gets
    /// an empty collection, so none of the configured attributes reach it. applicationName falls
    /// back to "/" when it is not configured.
    /// </summary>
    public override void Initialize(string name, NameValueCollection config)
    {
        ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[config["connectionStringName"]];
        conn = cs.ConnectionString;
        factory = DbProviderFactories.GetFactory(cs.ProviderName);
        ApplicationName = config["applicationName"] ?? "/";
        base.Initialize(name, new NameValueCollection());
    }

    /// <summary>
    /// Opens a connection for this one statement and disposes it before returning, so consecutive
    /// calls never hold two connections at once. Returns the number of affected rows.
    /// </summary>
    int Run(string sql, params object[] values)
    {
        using (DbConnection c = factory.CreateConnection())
        {
            c.ConnectionString = conn;
            c.Open();
            return Cmd(c, sql, values).ExecuteNonQuery();
        }
    }

    static DbCommand Cmd(DbConnection c, string sql, object[] values)
    {
        DbCommand cmd = c.CreateCommand();
        cmd.CommandText = sql;
        for (int i = 0; i < values.Length; i++)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = "@p" + i;
            p.Value = values[i] ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }
        return cmd;
    }

    /// <summary>
    /// Every requested property gets a value object before the query runs, so a property with no
    /// stored row keeps its default.
    /// </summary>
    public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
    {
        SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
        foreach (SettingsProperty p in collection)
        {
            // ProviderSpecific properties are treated as string-serialized. The change is made on
            // the SettingsProperty object itself, so it persists after this call.
            if (p.SerializeAs == SettingsSerializeAs.ProviderSpecific)
                p.SerializeAs = SettingsSerializeAs.String;
            values.Add(new SettingsPropertyValue(p));
        }
        using (DbConnection c = factory.CreateConnection())
        {
            c.ConnectionString = conn;
            c.Open();
            // Rows whose Name is not among the requested properties are skipped. ValueString is
            // used when it is not NULL, otherwise ValueBinary. A user with no profile yields no
            // rows.
            using (DbDataReader r = Cmd(c, "SELECT Name, ValueString, ValueBinary FROM ProfileData WHERE Profile = " + ProfileOf,
                new object[] { context["UserName"], ApplicationName }).ExecuteReader())
                while (r.Read())
                    if (values[r.GetString(0)] != null)
                        values[r.GetString(0)].SerializedValue = r.IsDBNull(1) ? r[2] : r[1];
        }
        return values;
    }

    /// <summary>写入改动过的属性(Global 在自动保存前把购物车重新设置一次)</summary>
    public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
    {
        // Creates the Profiles row only when none exists for this user and application; an
        // existing row, dates included, is left as it is. This must run before the data inserts,
        // which take pId from that row and insert nothing without it.
        object user = context["UserName"];
        Run("INSERT INTO Profiles (pId, Username, ApplicationName, IsAnonymous, LastActivityDate, LastUpdatedDate) SELECT @p2, @p0, @p1, @p3, @p4, @p4" +
            " WHERE NOT EXISTS " + ProfileOf, user, ApplicationName, Guid.NewGuid().ToString(), !(bool)context["IsAuthenticated"], DateTime.Now);
        foreach (SettingsPropertyValue v in collection)
        {
            // Only changed properties are written; unchanged ones keep their stored rows.
            if (!v.IsDirty)
                continue;
            object data = v.SerializedValue;
            // Deleting first keeps at most one row per property name in the profile.
            Run("DELETE FROM ProfileData WHERE Name = @p2 AND Profile = " + ProfileOf, user, ApplicationName, v.Name);
            // ValueString is filled when SerializedValue is a string, and ValueBinary when it is a
            // byte array; any other value stores NULL in both.
            Run("INSERT INTO ProfileData (pId, Profile, Name, ValueString, ValueBinary) SELECT @p3, pId, @p2, @p4, @p5 FROM Profiles WHERE Username = @p0 AND ApplicationName = @p1",
                user, ApplicationName, v.Name, Guid.NewGuid().ToString(), data as string, data as byte[]);
        }
    }

    /// <summary>
    /// Counts only deleted Profiles rows, so a username without a profile adds 0.
    /// </summary>
    public override int DeleteProfiles(string[] usernames)
    {
        int n = 0;
        foreach (string user in usernames)
        {
            // Data rows are deleted first: once the Profiles row is gone, the subquery finds no
            // pId and these rows could no longer be matched.
            Run("DELETE FROM ProfileData WHERE Profile = " + ProfileOf, user, ApplicationName);
            n += Run("DELETE FROM Profiles WHERE Username = @p0 AND ApplicationName = @p1", user, ApplicationName);
        }
        return n;
    }

    /// <summary>
    /// Only deletion by username is supported; the remaining management members always throw.
    /// </summary>
    public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
    public override int DeleteInactiveProfiles(ProfileAuthenticationOption option, DateTime since) { throw new NotSupportedException(); }
    public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption option, DateTime since) { throw new NotSupportedException(); }
    public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption option, int page, int size, out int total) { throw new NotSupportedException(); }
    public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption option, DateTime since, int page, int size, out int total) { throw new NotSupportedException(); }
    public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption option, string name, int page, int size, out int total) { throw new NotSupportedException(); }
    public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption option, string name, DateTime since, int page, int size, out int total) { throw new NotSupportedException(); }
}
