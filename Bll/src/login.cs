/*
 * Member login through one static SqlServerTask.login instance shared by all callers; logins
 * returns that object's bool for the given web_memPerson.
 */
using Model;

namespace Bll
{
    /// <summary>
    /// login 的摘要说明
    /// </summary>
    public class login
    {
        private static SqlServerTask.login uip = new SqlServerTask.login();
        /// <summary>
        /// 会员登录
        /// </summary>
        public static bool logins(web_memPerson Login)
        {
            return uip.logins(Login);
        }
    }
}
