/*
 * Forwards discount-rate requests from the sales module to the discount service, using a new proxy
 * on each call. Both methods obtain the proxy for the context, pass their arguments through
 * untouched, return the service's result list, and close the proxy in a finally block.
 */
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 销售模块-获取折扣率服务调用帮助类
    /// </summary>
    public class SaleGetDiscountServiceHelper
    {
        /// <summary>
        /// 根据扩展参数获取获取折扣率
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="discountArg"></param>
        /// <param name="para_GetSaleDiscountDirectly"></param>
        /// <returns></returns>
        public static List<DiscountResult> GetSaleDiscountByAuto(Context ctx, List<GetDiscountArgs> discountArg, bool para_GetSaleDiscountDirectly, long saleOrgId, bool para_SOAutoManualPrice)
        {
            ISaleGetDiscountService serviceProxy = ServiceFactory.GetSaleDiscountService(ctx);
            try
            {
                // Both flags and the sale organization id go straight to the service; this helper
                // neither reads nor checks them.
                return serviceProxy.GetSaleDiscountByAuto(ctx, discountArg, para_GetSaleDiscountDirectly, saleOrgId, para_SOAutoManualPrice);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }

        /// <summary>
        /// Unlike the automatic variant, the manual lookup takes a single DiscountArgs object
        /// rather than a list.
        /// </summary>
        public static List<DiscountResult> GetSaleDiscountByMannul(Context ctx, DiscountArgs discountArg)
        {
            ISaleGetDiscountService serviceProxy = ServiceFactory.GetSaleDiscountService(ctx);
            try
            {
                return serviceProxy.GetSaleDiscountByMannul(ctx, discountArg);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }
    }
}
