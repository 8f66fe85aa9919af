/*
 * Loads site-wide title, keyword, description and image-size settings from an XML file into
 * application state once at startup, and keeps a user's shopping cart when they sign in after
 * browsing anonymously. The migration copies each line of the anonymous profile's cart into the
 * signed-in profile's cart, then deletes the anonymous profile and its identifier. A
 * post-authentication hook runs that migration itself whenever a signed-in request still carries
 * the anonymous cookie. An auto-save hook reassigns the cart so that changes made inside it are
 * persisted.
 */
using System;
using System.Xml;
using System.Web;
using System.Web.SessionState;
namespace App {
    using System;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    public class global_asax : System.Web.HttpApplication {
        #region 应用程序/会话事件
    
        /// <summary>
        /// The nine values are taken by position from the children of the first config element, so
        /// the child order in config.xml must match these keys. Any extra child node, such as an
        /// XML comment, shifts every later value. A missing config element or too few children
        /// makes the indexer return null, and startup then fails with a NullReferenceException.
        /// </summary>
        private void Application_Start(Object sender, EventArgs e) {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Server.MapPath("~/xml/config.xml"));
            XmlNodeList xNodList = xDoc.SelectNodes("//config");
            // InnerXml returns the raw inner content, so any markup inside an element is stored as
            // text rather than stripped.
            Application["titleBegin"] = xNodList[0].ChildNodes[0].InnerXml;
            Application["titleEnd"] = xNodList[0].ChildNodes[1].InnerXml;
            Application["titleDefault"] = xNodList[0].ChildNodes[2].InnerXml;
            Application["keyDefault"] = xNodList[0].ChildNodes[3].InnerXml;
            Application["desDefault"] = xNodList[0].ChildNodes[4].InnerXml;
            Application["psW"] = xNodList[0].ChildNodes[5].InnerXml;
            Application["psH"] = xNodList[0].ChildNodes[6].InnerXml;
            Application["pbW"] = xNodList[0].ChildNodes[7].InnerXml;
            Application["pbH"] = xNodList[0].ChildNodes[8].InnerXml;
        }
    
        private void Application_End(Object sender, EventArgs e) {
        }
        
        private void Application_Error(Object sender, EventArgs e) { 
        }
        
        private void Session_Start(Object sender, EventArgs e) {
        }
        
        private void Session_End(Object sender, EventArgs e) { 
        }
        /// <summary>
        /// e.AnonymousID names the profile being abandoned, and this.Profile is the profile of the
        /// user who is now signed in.
        /// </summary>
        private void Profile_MigrateAnonymous(Object sender, ProfileMigrateEventArgs e)
        {
            //以下代码将购物车信息移动到新的个性化对象中
            ProfileCommon anonymousProfile = Profile.GetProfile(e.AnonymousID);

            foreach (CartItem item in anonymousProfile.ShoppingCart._CartItem.Values)//先把属性复制到隐藏对象中
            {
                // AddItem creates a line with quantity 1, or adds 1 if the signed-in cart already
                // holds the product. EditItem then overwrites that with the anonymous quantity, so
                // the anonymous count wins instead of the two being summed. Example: the signed-in
                // cart holds 3 of product 7 and the anonymous cart holds 2; AddItem gives 4, then
                // EditItem sets 2. The anonymous Guid is kept only when the line is new.
                Profile.ShoppingCart.AddItem(item.aProductID, item.aPname, item.aPrice, item.Guid);
                Profile.ShoppingCart.EditItem(item.aProductID, item.aQuantity);//数量也带过去
            }

            //删除匿名的个性化信息
            ProfileManager.DeleteProfile(e.AnonymousID);
    
            //删除cookie
            AnonymousIdentificationModule.ClearAnonymousIdentifier();
        }

        // Mono 的 ProfileModule 只为带过期时间的匿名 cookie 迁移,浏览器从不发送过期时间:登录后带匿名 cookie 的请求在这里迁移,再删掉这个 cookie
        private void Application_PostAuthenticateRequest(Object sender, EventArgs e)
        {
            // A request must be authenticated, still carry the anonymous cookie, and have a
            // resolved anonymous ID before its profile can be looked up and merged.
            if (Request.IsAuthenticated && Request.Cookies[".ASPXANONYMOUS"] != null && Request.AnonymousID != null)
            {
                Profile_MigrateAnonymous(this, new ProfileMigrateEventArgs(Context, Request.AnonymousID));
                // The empty value with a past expiry makes the browser drop the cookie, so the
                // next request fails the check above and the cart is not merged twice.
                Response.Cookies.Add(new HttpCookie(".ASPXANONYMOUS", "") { Expires = new DateTime(1970, 1, 1) });
            }
        }

        // Mono 只保存设置过的属性:把购物车重新设置一次,它的改动才会像 ASP.NET 那样自动保存
        private void Profile_ProfileAutoSaving(Object sender, ProfileAutoSaveEventArgs e)
        {
            Profile.ShoppingCart = Profile.ShoppingCart;
        }
          
        #endregion
    
        #region Web 窗体设计器生成的代码
    
        /// <summary>
        /// Typed access to the request's profile; the cast requires Context.Profile to be a
        /// ProfileCommon.
        /// </summary>
        protected ProfileCommon Profile {
            get {
                return ((ProfileCommon)(this.Context.Profile));
            }
        }
        #endregion
    }
}
