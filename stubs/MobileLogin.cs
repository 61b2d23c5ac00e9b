// Stand-in for the platform's sign-in for mobile clients, which is not rebuilt here: as that sign-in
// does, it puts a new Context into the session under "mobilecontext", where MobileServiceHelper reads it.
using System.Web;
using System.Web.SessionState;
using Kingdee.BOS;

namespace PlatformStubs
{
    public class MobileLogin : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Session["mobilecontext"] = new Context();
            context.Response.ContentType = "application/json";
            context.Response.Write("{\"success\":true}");
        }
    }
}
