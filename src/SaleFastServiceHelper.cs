/*
 * Thin client-side wrappers that forward an inventory detail query and a dimension property
 * description query to the sale fast service. Each call gets its own proxy from ServiceFactory for
 * the given context, passes its arguments through unchanged, and returns the service's collection.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    public class SaleFastServiceHelper
    {
        public static DynamicObjectCollection GetInvDetailQuery(Context ctx, string dataSource, Dictionary<string, object> para)
        {
            ISaleFastService serviceProxy = ServiceFactory.GetSaleFastService(ctx);
            // The finally block closes the proxy even when the remote call throws, so no proxy is
            // left open.
            try
            {
                return serviceProxy.GetInvDetailQuery(ctx, dataSource,para);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }

        public static DynamicObjectCollection GetDimensionPropDescript(Context ctx)
        {
            ISaleFastService serviceProxy = ServiceFactory.GetSaleFastService(ctx);
            try
            {
                return serviceProxy.GetDimensionPropDescript(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }
    }
}
