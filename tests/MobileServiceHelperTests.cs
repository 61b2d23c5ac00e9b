/*
 * Runs MobileServiceHelper as an HTTP handler through an in-process HttpContext. That context is
 * built from a custom SimpleWorkerRequest and an in-memory session. Post sends a POST to
 * /mobile/{operation}, can place Ctx in the session as the signed-in context, runs ProcessRequest,
 * flushes, and returns everything written to the shared writer. The tests cover matching operation
 * names, parsing JSON values into typed service arguments, refused requests with their error JSON,
 * the fixed rights answer, the reuse flag, reading query and form values, and finding a context by
 * token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class MobileServiceHelperTests : ServiceTest
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a fresh handler and
        /// an empty writer.
        /// </summary>
        private readonly MobileServiceHelper handler = new MobileServiceHelper();
        /// <summary>
        /// Post returns the whole buffer, so each test makes at most one Post.
        /// </summary>
        private readonly StringWriter output = new StringWriter();

        /// <summary>A request that carries its method, path, query, body and content type.</summary>
        private class Request : SimpleWorkerRequest
        {
            private readonly string verb, path, contentType;
            private readonly byte[] body;

            /// <summary>
            /// The base request gets the path without its leading slash as the page, and writes its
            /// response to output.
            /// </summary>
            public Request(string verb, string path, string query, string body, string contentType, TextWriter output)
                : base("/", AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('/'), query, output)
            {
                this.verb = verb;
                this.path = path;
                // The body is stored as UTF-8 bytes; an empty string gives a zero-length body.
                this.body = Encoding.UTF8.GetBytes(body);
                this.contentType = contentType;
            }

            public override string GetHttpVerbName() { return verb; }
            public override string GetFilePath() { return path; }
            public override byte[] GetPreloadedEntityBody() { return body; }
            /// <summary>
            /// Reporting the body as fully preloaded makes HttpRequest read the input and form from
            /// GetPreloadedEntityBody.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }

            public override string GetKnownRequestHeader(int index)
            {
                // Content-Length comes from the byte count, not the character count, so it stays
                // right for non-ASCII text.
                if (index == HeaderContentLength) return body.Length.ToString();
                // Supplying the content type lets HttpRequest parse a form body when the type is
                // application/x-www-form-urlencoded.
                if (index == HeaderContentType) return contentType;
                return base.GetKnownRequestHeader(index);
            }
        }

        private HttpContext Http(string verb, string path, string body, string query = "", string contentType = "application/json")
        {
            var context = new HttpContext(new Request(verb, path, query, body, contentType, output));
            // The handler reads the session, so an in-process, writable session with id "s1" and a
            // 20-minute timeout is attached.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return context;
        }

        private string Post(string operation, string body, bool signedIn = true)
        {
            var context = Http("POST", "/mobile/" + operation, body);
            if (signedIn)
            {
                // This is the key under which the handler looks for the signed-in context; without
                // it the request is refused with errorCode 4.
                context.Session["mobilecontext"] = Ctx;
            }
            handler.ProcessRequest(context);
            // Flush pushes the buffered response into the writer before it is read.
            context.Response.Flush();
            return output.ToString();
        }

        /// <summary>
        /// Each row gives the operation, the body with single quotes, the expected contract method,
        /// and the expected arguments after Ctx. The second row shows that the operation name is
        /// matched in any case, that numbers are accepted as well as strings, and that To -1 passes
        /// through unchanged. Owners maps to OwnersSearch, AcctID and PolicyID become longs, and
        /// From and To become ints.
        /// </summary>
        [Theory]
        [InlineData("InventorySearch", "{'Keyword':'M1','AcctID':'7','From':'1','To':'10'}", "InventorySearch", 7L, "M1", 1, 10)]
        [InlineData("inventorysearch", "{'Keyword':'M1','AcctID':7,'From':2,'To':-1}", "InventorySearch", 7L, "M1", 2, -1)]
        [InlineData("Owners", "{'MaterialNo':'M1','WarehouseID':'W1','AcctID':'7'}", "OwnersSearch", 7L, "M1", "W1")]
        [InlineData("GetPricePolicy", "{'AcctID':'7'}", "GetPricePolicy", 7L)]
        [InlineData("NewSellPrice", "{'Items':['A1','A2'],'PolicyID':'5','From':'1','To':'20'}", "NewSellPrice", 5L, new object[] { "A1", "A2" }, 1, 20)]
        [InlineData("SellPriceDetail", "{'MaterialNo':'M1','PolicyID':'5','From':'1','To':'20'}", "SellPriceDetail", 5L, "M1", 1, 20)]
        public void AnOperationPassesTheParsedValuesToItsServiceMethodAndWritesBackTheAnswer(string operation, string body, string method, params object[] args)
        {
            var answer = new JSONObject { { "Rows", 2 } };
            AnswerWith(answer);

            // Single quotes are swapped for double ones to make valid JSON; the response must
            // equal the answer's JSON text exactly.
            Assert.Equal(answer.ToJSONString(), Post(operation, body.Replace('\'', '"')));
            // The expected arguments are Ctx followed by the row's values, since the service
            // method takes the context first.
            AssertCalled<IMobileService>(method, new object[] { Ctx }.Concat(args).ToArray());
        }

        [Theory]
        [InlineData(false, "InventorySearch", "{'Keyword':'M1','AcctID':'1','From':'1','To':'10'}", 4, "未登录系统")]
        [InlineData(true, "Nothing", "{}", 0, "调用接口错误！请与开发人员联系！")]
        [InlineData(true, "InventorySearch", "{'Keyword':'M1','AcctID':'1','From':'0','To':'10'}", 0, "From传递错误")]
        [InlineData(true, "InventorySearch", "{'Keyword':'M1','AcctID':'1','From':'1','To':'0'}", 0, "to 传递错误")]
        [InlineData(true, "NewSellPrice", "{'Items':'','PolicyID':'5','From':'1','To':'20'}", 100, "项参数是个null")]
        public void ARefusedRequestAnswersItsErrorWithoutCallingTheService(bool signedIn, string operation, string body, int errorCode, string error)
        {
            // A refusal is this exact JSON, with fields in the order success, error, errorCode.
            // Signing out gives code 4, an unknown operation or a From or To of 0 gives 0, and an
            // empty Items string gives 100.
            Assert.Equal("{\"success\":false,\"error\":\"" + error + "\",\"errorCode\":" + errorCode + "}", Post(operation, body.Replace('\'', '"'), signedIn));
            Assert.Empty(AppServer.Calls);
        }

        [Fact]
        public void GetRightsAnswersTheFixedRights()
        {
            // GetRights answers fixed JSON from an empty body and records no call.
            Assert.Equal("{\"Result\":1,\"Message\":\"获取用户功能权限接口\",\"Rights\":{\"scm_inventory_view\":1,\"scm_customerprice_view\":1,\"scm_supplyprice_view\":0}}",
                Post("GetRights", ""));
            Assert.Empty(AppServer.Calls);
        }

        [Fact]
        public void EachRequestGetsItsOwnHandlerSinceTheHandlerKeepsTheRequestInAField()
        {
            // IsReusable is false, so ASP.NET does not reuse one handler instance for another
            // request.
            Assert.False(((IHttpHandler)handler).IsReusable);
        }

        [Theory]
        [InlineData("GET", "Key=+v1+", "", "v1")]
        [InlineData("GET", "Other=v1", "Key=v2", "")]
        [InlineData("POST", "", "Key=v2", "v2")]
        public void GetRequestQueryReadsTheQueryStringOfAGetAndTheFormOfAPost(string verb, string query, string form, string expected)
        {
            // Here query and form are given separately, so the case shows which source the handler
            // reads for each verb.
            var context = Http(verb, "/mobile/x", form, query, "application/x-www-form-urlencoded");

            // For GET, "+v1+" decodes to " v1 " and comes back as "v1", a missing key gives "",
            // and the form body is not read; for POST, the form value is returned.
            Assert.Equal(expected, handler.GetRequestQuery(context, "Key"));
        }

        [Theory]
        [InlineData("t1", true)]
        [InlineData("t2", false)]
        public void GetContextFindsTheContextOfAKnownTokenInTheSession(string token, bool known)
        {
            // GetContext takes only a token, so it reads the session through HttpContext.Current,
            // which must be set first.
            HttpContext.Current = Http("GET", "/mobile/x", "");
            // The session holds a dictionary from token to Context; "t1" finds Ctx and any other
            // token gives null.
            HttpContext.Current.Session["S_BOSWeb_Session_Context"] = new Dictionary<string, Context> { { "t1", Ctx } };

            Assert.Same(known ? Ctx : null, handler.GetContext(token));
        }
    }
}
