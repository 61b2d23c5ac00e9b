/*
 * Passes a list of price arguments to the automatic sales price service and returns the list that
 * service gives back, closing the per-call proxy afterwards.
 */
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 销售模块-获取价格服务调用帮助类
    /// </summary>
    public class SaleGetPriceAutoHelper
    {
        public static List<GetPriceArgs> GetSalePriceRustltByAuto(Context ctx, List<GetPriceArgs> priceArgs,bool checkAutoPriceParam=true)
        {
            ISaleGetPriceAuto serviceProxy = ServiceFactory.GetSaleGetPriceAuto(ctx);
            try
            {
                // checkAutoPriceParam is true when callers omit it, and the value is forwarded as
                // given.
                return serviceProxy.GetSalePriceRustltByAuto(ctx, priceArgs, checkAutoPriceParam);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }
    }
}
