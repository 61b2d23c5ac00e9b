/*
 * Counts stock warnings for a warning scheme and looks up the closing date for a set of orgs by
 * passing each request to an IStockWarnService. Every method opens a service, makes one call with
 * the context and arguments unchanged, and closes the service in a finally block before returning.
 */
using Kingdee.BOS;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.Business.Args;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 库存预警服务帮助类
    /// </summary>
    public class StockWarnServiceHelper
    {
        /// <summary>
        /// 获取临保期预警记录数
        /// </summary>
        public static long GetShelfLiftWarnCount(Context ctx, WarnSchemeArgs args)
        {
            // Each count method opens a new service, so counts for different warning types come
            // from separate service instances.
            IStockWarnService service = ServiceFactory.GetStockWarnService(ctx);
            long result;
            try
            {
                // The long is computed by the service from the WarnSchemeArgs; the helper does no
                // filtering of its own.
                result = service.GetShelfLiftWarnCount(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取安全库存预警记录数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">预警方案参数</param>
        public static long GetSafeStockWarnCount(Context ctx, WarnSchemeArgs args)
        {
            IStockWarnService service = ServiceFactory.GetStockWarnService(ctx);
            long result;
            try
            {
                result = service.GetSafeStockWarnCount(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取库存不足预警数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">预警方案参数</param>
        public static long GetMinusInvWarnData(Context ctx, WarnSchemeArgs args)
        {
            IStockWarnService service = ServiceFactory.GetStockWarnService(ctx);
            long result;
            try
            {
                // Returns a single long, like the count methods, rather than a collection of rows.
                result = service.GetMinusInvWarnData(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取负库存预警记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">预警方案参数</param>
        /// <param name="dateTime">时间戳</param>
        /// <returns></returns>
        public static long GetNegativeWarnCount(Context ctx, WarnSchemeArgs args, out string dateTime)
        {
            IStockWarnService service = ServiceFactory.GetStockWarnService(ctx);
            long result;
            try
            {
                // An out parameter must be assigned before the method returns. Passing dateTime
                // straight into the service's out parameter does that. If the service throws, the
                // method never returns, so no assignment is needed.
                result = service.GetNegativeWarnCount(ctx, args, out dateTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取组织列表的最小关账时间
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgIds">组织id列表</param>
        /// <returns>最小关账日期</returns>
        public static DateTime GetStockOrgAcctLastCloseDate(Context ctx, List<long> orgIds)
        {
            IStockWarnService service = ServiceFactory.GetStockWarnService(ctx);
            DateTime result;
            try
            {
                // DateTime is a value type, so a date always comes back; an empty or unmatched
                // orgIds list cannot yield null here.
                result = service.GetStockOrgAcctLastCloseDate(ctx, orgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
