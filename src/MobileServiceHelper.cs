/*
 * Serves mobile client requests over HTTP. The session entry "mobilecontext" supplies the login
 * Context, the last segment of the request path names the operation, and the body is read as UTF-8
 * text and parsed as a JSON object. ProcessRequest switches on the upper-cased operation name and
 * calls a private method. That method pulls parameters from the JSON, checks some of them, calls
 * the mobile service from ServiceFactory and returns its result as a JSON string, closing the
 * service in a finally block. Whatever string results is written to the response once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Text;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Resource;
using Kingdee.K3.SCM.Contracts;
using System.Web.SessionState;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// IRequiresSessionState makes ASP.NET load the session for this handler; without it
    /// context.Session would be null and ProcessRequest could not read the login context.
    /// </summary>
    public class MobileServiceHelper : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Operation names are matched after ToUpperInvariant, so these constants must stay upper
        /// case; a path ending in /InventorySearch or /inventorysearch both match INVENTORYSEARCH.
        /// </summary>
        private const string INVENTORYSEARCH = "INVENTORYSEARCH";
        private const string OWNERS = "OWNERS";
        private const string GETPRICEPOLICY = "GETPRICEPOLICY";
        private const string NEWSELLPRICE = "NEWSELLPRICE";
        private const string SELLPRICEDETAIL = "SELLPRICEDETAIL";

        /// <summary>
        /// Unlike operation names, keys read from the JSON body are used exactly as written and are
        /// not upper-cased.
        /// </summary>
        private const string KEYWORD = "Keyword";
        //参数返回key;
        private const string SuccessKey = "success";
        /// <summary>
        /// Keys of the error replies built by ProcessRequest, InventorySearch and NewSellPrice; the
        /// GETRIGHTS reply uses Result and Message instead.
        /// </summary>
        private const string ErrorKey = "error";
        private const string ErrorCodeKey = "errorCode";
        //参数key;
        private const string AccountIDKey = "AcctID";
        private const string FromKey = "From";
        private const string ToKey = "To";
        private const string PolicyIDKey = "PolicyID";
        private HttpRequest request;

        /// <summary>
        /// False: the request is kept in a field, so ASP.NET must give each request its own instance.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            string responseStr = "";
            // A missing session entry, or one that is not a Context, takes the else branch and
            // yields errorCode 4; with a Context, every case of the switch assigns responseStr.
            Context ctx = context.Session["mobilecontext"] as Context;
            if (ctx != null)
            {
                string operation = GetOperationInfo(context);
                string requestStr = GetRequest(context);
                // The body is read and parsed before dispatch, so this happens even for GETRIGHTS
                // and unknown operations, which do not use it.
                JSONObject requestJo = KDObjectConverter.DeserializeObject<JSONObject>(requestStr);
                JSONObject result = new JSONObject();
                switch (operation.ToUpperInvariant())
                {
                    case INVENTORYSEARCH:
                        responseStr = InventorySearch(ctx, requestJo);
                        break;
                    case OWNERS:
                        responseStr = OwnersSearch(ctx, requestJo);
                        break;
                    case GETPRICEPOLICY:
                        responseStr = GetPricePolicy(ctx, requestJo);
                        break;
                    case NEWSELLPRICE:
                        responseStr = NewSellPrice(ctx, requestJo);
                        break;
                    case SELLPRICEDETAIL:
                        responseStr = SellPriceDetail(ctx, requestJo);
                        break;
                    // GETRIGHTS answers with fixed flags that are not taken from the user's
                    // Context: 1 for the inventory and customer price views, 0 for the supply
                    // price view, plus Result 1 and a message.
                    case "GETRIGHTS":
                        JSONObject rights = new JSONObject();
                        rights.Add("scm_inventory_view", 1);
                        rights.Add("scm_customerprice_view", 1);
                        rights.Add("scm_supplyprice_view", 0);
                        result.Add("Result", 1);
                        result.Add("Message", ResManager.LoadKDString("获取用户功能权限接口", "004081030004018", SubSystemType.SCM, new object[0]));
                        result.Add("Rights", rights);
                        responseStr = result.ToJSONString();
                        break;
                    // Any other operation name gets errorCode 0, including the empty name from a
                    // path that ends in '/'.
                    default:
                        result.Put(SuccessKey, false);
                        result.Put(ErrorKey, ResManager.LoadKDString("调用接口错误！请与开发人员联系！", "004081030004021", SubSystemType.SCM, new object[0]));
                        result.Put(ErrorCodeKey, 0);
                        responseStr = result.ToJSONString();
                        break;
                }
            }
            else
            {
                JSONObject result = new JSONObject();
                result.Put(SuccessKey, false);
                result.Put(ErrorKey, ResManager.LoadKDString("未登录系统", "004081030004024", SubSystemType.SCM, new object[0]));
                result.Put(ErrorCodeKey, 4);
                responseStr = result.ToJSONString();
            }
            // Only the string is written; no status code or content type is set here, so error
            // replies go out with the same response defaults as successful ones.
            context.Response.Write(responseStr);
        }

        /// <summary>
        /// Stores ctx.Request in the request field, reads the body into one buffer sized by the
        /// stream's Length and decodes it as UTF-8, so an empty body gives an empty string;
        /// Convert.ToInt32 throws OverflowException if Length exceeds int.MaxValue.
        /// </summary>
        public string GetRequest(HttpContext ctx)
        {
            request = ctx.Request;
            String requestStr = String.Empty;
            using (Stream myStream = request.InputStream)
            {
                // 获取Stream的大小  
                int length = Convert.ToInt32(myStream.Length);
                // 创建Byte型数组，方便把从客户端获取的数据写入到数组中  
                Byte[] myData = new Byte[length];
                // 把数据写入数组  
                myStream.Read(myData, 0, length);
                // 关闭Stream流  
                myStream.Close();
                // 将获取到的Byte型数组转换成String类型  
                requestStr = System.Text.Encoding.UTF8.GetString(myData);
            }
            return requestStr;
        }
        /// <summary>
        /// 根据key值（键），从request_url的url，或者body中获取参数的值
        /// </summary>
        /// <param name="ctx">上下文environment</param>
        /// <param name="skey">参数key</param>
        /// <returns></returns>
        public string GetRequestQuery(HttpContext ctx, string skey)
        {
            // For GET only the query string is searched; for other methods the HttpRequest indexer
            // looks through the query string, form fields, cookies and server variables. A missing
            // or empty value gives an empty string, and a found value is trimmed.
            request = ctx.Request;
            string value = ""; 
            if (request.RequestType == "GET")
            {
                if (request.QueryString[skey] != null && !string.IsNullOrEmpty(ctx.Request.QueryString[skey]))
                {
                    value = request.QueryString[skey].ToString().Trim();
                }
            }
            else
            {
                if (request[skey] != null && !string.IsNullOrEmpty(request[skey]))
                {
                    value = request[skey].ToString().Trim();
                }
            }
            return value;
        }

        /// <summary>
        /// 获取context
        /// </summary>
        /// <param name="userToken"></param>
        /// <returns></returns>
        public Context GetContext(string userToken)
        {
            // Returns null when the token is null or empty, when the session holds no dictionary
            // under this key, or when the token is not in it; it relies on HttpContext.Current, so
            // it needs a thread with a current request.
            string sessionKey = "S_BOSWeb_Session_Context";
            if (string.IsNullOrEmpty(userToken))
            {
                return null;
            }
            Dictionary<string, Context> contextsByToken = HttpContext.Current.Session[sessionKey] as Dictionary<string, Context>;
            if (contextsByToken != null && contextsByToken.ContainsKey(userToken))
            {
                return contextsByToken[userToken];
            }
            return null;
        }
        /// <summary>
        /// 获取操作名称。
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        static string GetOperationInfo(HttpContext context)
        {
            // Takes the text after the last '/' of FilePath, e.g. "/k3cloud/Mobile/Owners" gives
            // "Owners"; a path ending in '/' gives an empty name, which falls to the default error
            // branch.
            string[] names = context.Request.FilePath.Split('/');
            return names.Length > 0 ? names[names.Length - 1].Trim() : "";
        }
        #region 库存查询
        /// <summary>
        /// 库存查询
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        private string InventorySearch(Context ctx, JSONObject jsonObject)
        {
            string keyWord = jsonObject[KEYWORD].ToString();

            long acctId = -1;
            int from = 0;
            int to = 0;

            // TryParse sets its out value to 0 when parsing fails, so a non-numeric AcctID
            // replaces the initial -1 with 0, and an unreadable From or To becomes 0.
            long.TryParse(jsonObject[AccountIDKey].ToString(), out acctId);
            int.TryParse(jsonObject[FromKey].ToString(), out from);
            int.TryParse(jsonObject[ToKey].ToString(), out to);
            // From must be 1 or more, and To must be -1 or 1 or more; e.g. From 0 fails here, From
            // 1 with To 0 fails the next check, and From 1 with To -1 reaches the service. From is
            // never compared with To.
            if (from < 1)
            {
                JSONObject result = new JSONObject();
                result.Put(SuccessKey, false);
                result.Put(ErrorKey, ResManager.LoadKDString("From传递错误", "004081030004027", SubSystemType.SCM, new object[0]));
                result.Put(ErrorCodeKey, 0);
                return result.ToJSONString();
            }
            if (to != -1 && to < 1)
            {
                JSONObject result = new JSONObject();
                result.Put(SuccessKey, false);
                result.Put(ErrorKey, ResManager.LoadKDString("to 传递错误", "004081030004030", SubSystemType.SCM, new object[0]));
                result.Put(ErrorCodeKey, 0);
                return result.ToJSONString();
            }
            var service = ServiceFactory.GetMobileService(ctx);
            try
            {
                return service.InventorySearch(ctx, acctId, keyWord, from, to).ToJSONString();
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 货主
        /// <summary>
        /// 查询产品所有货主
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        private string OwnersSearch(Context ctx, JSONObject jsonObject)
        {
            // No parameter is checked here: MaterialNo and WarehouseID go to the service as given,
            // and a non-numeric AcctID reaches it as 0.
            string materialNo = jsonObject["MaterialNo"].ToString();
            string warehouseId = jsonObject["WarehouseID"].ToString();
            long acctId = -1;
            long.TryParse(jsonObject[AccountIDKey].ToString(), out acctId);
            var service = ServiceFactory.GetMobileService(ctx);
            try
            {
                return service.OwnersSearch(ctx, acctId, materialNo, warehouseId).ToJSONString();
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 获取销售定价策略
        /// <summary>
        /// 获取销售定价策略
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        private string GetPricePolicy(Context ctx, JSONObject jsonObject)
        {
            long acctId = -1;

            long.TryParse(jsonObject[AccountIDKey].ToString(), out acctId);
            var service = ServiceFactory.GetMobileService(ctx);
            try
            {
                return service.GetPricePolicy(ctx, acctId).ToJSONString();
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 获取销售价格
        /// <summary>
        /// 获取销售价格
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        private string NewSellPrice(Context ctx, JSONObject jsonObject)
        {
            long policyID = 0;
            // Items is turned back into its string form and parsed again as a JSONArray; only a
            // null result is rejected, with errorCode 100, before PolicyID, From or To are read.
            var priceItems = KDObjectConverter.DeserializeObject<JSONArray>(jsonObject["Items"].ToString());
            int from = 0;
            int to = 0;
            if (priceItems == null)
            {
                JSONObject result = new JSONObject();
                result.Put(SuccessKey, false);
                result.Put(ErrorKey, ResManager.LoadKDString("项参数是个null", "004081030004033", SubSystemType.SCM, new object[0]));
                result.Put(ErrorCodeKey, 100);
                return result.ToJSONString();
            }
            // Unlike in InventorySearch, PolicyID, From and To are not range-checked; any that
            // fail to parse reach the service as 0.
            long.TryParse(jsonObject[PolicyIDKey].ToString(), out policyID);
            int.TryParse(jsonObject[FromKey].ToString(), out from);
            int.TryParse(jsonObject[ToKey].ToString(), out to);
            var service = ServiceFactory.GetMobileService(ctx);
            try
            {
                return service.NewSellPrice(ctx, policyID, priceItems, from, to).ToJSONString();
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        #region 获取销售价格详细
        /// <summary>
        /// 获取销售价格详细
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        private string SellPriceDetail(Context ctx, JSONObject jsonObject)
        {
            long policyID = 0;
            string materialNo = jsonObject["MaterialNo"].ToString();
            int from = 0;
            int to = 0;
            // Parses like NewSellPrice but without the Items array: a non-numeric PolicyID, From
            // or To is passed on as 0, and MaterialNo is passed as given.
            long.TryParse(jsonObject[PolicyIDKey].ToString(), out policyID);
            int.TryParse(jsonObject[FromKey].ToString(), out from);
            int.TryParse(jsonObject[ToKey].ToString(), out to);
            var service = ServiceFactory.GetMobileService(ctx);
            try
            {
                return service.SellPriceDetail(ctx, policyID, materialNo, from, to).ToJSONString();
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

    }
}
