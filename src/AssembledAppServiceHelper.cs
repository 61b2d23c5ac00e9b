/*
 * Wraps the one IAssembledAppService call for BOM expansion. It gets the service through the
 * generic ServiceFactory.GetService, passes the context and MemBomExpandOption on, and closes the
 * service in a finally block even when the expansion throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;
using Kingdee.K3.Core.MFG.ENG.ParamOption;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>装配延伸服务助手类
    /// </summary>
    public class AssembledAppServiceHelper
    {

        public static IEnumerable<DynamicObject> GetExpandBomResult(Context ctx, MemBomExpandOption option)
        {
            IAssembledAppService service = ServiceFactory.GetService<IAssembledAppService>(ctx);
            try
            {
                return service.GetExpandBomResult(ctx, option);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
