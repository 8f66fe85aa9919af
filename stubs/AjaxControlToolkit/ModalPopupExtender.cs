// Stand-in for the third-party AjaxControlToolkit.ModalPopupExtender (not served by NuGet here).
// Covers what this project uses: the PopupControlID panel is hidden until Show() is called in a
// request (or the TargetControlID control is clicked), then shown over a BackgroundCssClass layer;
// the CancelControlID control hides it in the browser.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }
        public string CancelControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        bool shown;

        public void Show() { shown = true; }

        string ClientIdOf(string id)
        {
            Control c = string.IsNullOrEmpty(id) ? null : NamingContainer.FindControl(id);
            return c == null ? "" : c.ClientID;
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            WebControl p = NamingContainer.FindControl(PopupControlID) as WebControl;
            if (p == null) return;
            p.Style["display"] = shown ? "block" : "none";
            p.Style["position"] = "fixed";
            p.Style["left"] = "30%";
            p.Style["top"] = "20%";
            p.Style["z-index"] = "10001";
            Page.ClientScript.RegisterStartupScript(GetType(), ClientID, string.Format(
                "(function(){{var p=document.getElementById('{0}'),b=document.getElementById('{1}');" +
                "function s(v){{p.style.display=b.style.display=v;return false;}}" +
                "var t=document.getElementById('{2}'),c=document.getElementById('{3}');" +
                "if(t)t.onclick=function(){{return s('block');}};if(c)c.onclick=function(){{return s('none');}};}})();",
                p.ClientID, ClientID, ClientIdOf(TargetControlID), ClientIdOf(CancelControlID)), true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"{0}\" class=\"{1}\" style=\"position:fixed;left:0;top:0;width:100%;height:100%;z-index:10000;display:{2}\"></div>",
                ClientID, BackgroundCssClass, shown ? "block" : "none");
        }
    }
}
