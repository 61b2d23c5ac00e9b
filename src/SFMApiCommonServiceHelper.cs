/*
 * Forwards an API configuration update to ISFMApiCommonService, obtained from ServiceFactory for
 * the Context. The data string goes on unparsed, and the service is closed in finally even if the
 * update throws.
 */
using Kingdee.BOS;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 第三方平台API侧SCP服务
    /// </summary>
    public class SFMApiCommonServiceHelper
    {
        /// <summary>
        /// 更新API配置信息
        /// </summary>
        public static void UpdateApiConfig(Context ctx, string data)
        {
            var svr = ServiceFactory.GetService<ISFMApiCommonService>(ctx);
            try
            {
                svr.UpdateApiConfig(ctx, data);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
