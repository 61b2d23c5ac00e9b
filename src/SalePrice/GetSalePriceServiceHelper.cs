/*
 * Offers two entry points into the sales price list component: computing prices for a batch of
 * arguments, and asking whether automatic pricing is on for an organization. The proxy comes from
 * the generic ServiceFactory.GetService, with the contract interface as the type argument.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.SalePrice;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Contracts.SalePrice;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper.SalePrice
{
    /// <summary>
    /// 获取销售价目价格服务调用帮助类
    /// </summary>
    public class GetSalePriceServiceHelper
    {
        /// <summary>
        /// 通过价目组件计算价格
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="priceArgs"></param>
        /// <returns></returns>
        public static List<GetSalePriceResult> GetSalePrices(Context ctx, GetSalePriceArg[] priceArgs)
        {
            IGetSalePriceService serviceProxy = ServiceFactory.GetService<IGetSalePriceService>(ctx);
            try
            {
                // The argument array goes to the service as is, and the service's result list is
                // returned unchanged.
                return serviceProxy.GetSalePrices(ctx, priceArgs);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }

        /// <summary>
        /// 通过价目组件获取是否开启自动取价
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static bool IsEnableAutoPrice(Context ctx, long orgId)
        {
            IGetSalePriceService serviceProxy = ServiceFactory.GetService<IGetSalePriceService>(ctx);
            try
            {
                // The answer comes from the service for the given organization id on every call;
                // nothing is cached here, so each check opens and closes a new proxy.
                return serviceProxy.IsEnableAutoPrice(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }
    }
}
