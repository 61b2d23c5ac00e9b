/*
 * Thin wrappers over the quote evaluation service. Each method gets the service for the Context
 * from ServiceFactory and forwards either a QuoteEvalArgs or a simulate bill id. It returns the
 * service's result unchanged and closes the service in a finally block, even when the call throws.
 * Every method except the lookup by simulate bill id takes the same QuoteEvalArgs type. A caller
 * can therefore build one argument object and reuse it for the history price, profit rate, period
 * fee and price queries.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.SAL;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Has no fields; each method acquires and releases its own service instance.
    /// </summary>
    public class QuoteEvalServiceHelper
    {
        /// <summary>
        /// 获取物料最近历史售价
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetHistorySalPrice(Context ctx, QuoteEvalArgs args)
        {
            // var takes whatever type GetQuoteEvalService returns, and that same reference is what
            // CloseService receives in the finally block.
            var service = ServiceFactory.GetQuoteEvalService(ctx);
            try
            {
                return service.GetHistorySalPrice(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 报价测算-获取同类客户历史加权平均利润率
        /// </summary>
        public static QuoteEvalAvgProfitResult GetAvgProfitRate(Context ctx, QuoteEvalArgs args)
        {
            var service = ServiceFactory.GetQuoteEvalService(ctx);
            try
            {
                // The profit-rate result is a QuoteEvalAvgProfitResult object rather than a
                // collection. It is returned exactly as the service built it.
                return service.GetAvgProfitRate(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料各项周期性费用
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">查询字段</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMaterialPeriodFeeData(Context ctx, QuoteEvalArgs args)
        {
            var service = ServiceFactory.GetQuoteEvalService(ctx);
            try
            {
                return service.GetMaterialPeriodFeeData(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM价格信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static List<QuoteEvalPriceResult> GetMaterialBOMPriceData(Context ctx, QuoteEvalArgs args)
        {
            var service = ServiceFactory.GetQuoteEvalService(ctx);
            try
            {
                // The BOM lookup and GetMaterialPriceData below both return
                // List<QuoteEvalPriceResult>, so their results can be handled by the same code.
                return service.GetMaterialBOMPriceData(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料及替代物料价格信息 
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static List<QuoteEvalPriceResult> GetMaterialPriceData(Context ctx, QuoteEvalArgs args)
        {
            var service = ServiceFactory.GetQuoteEvalService(ctx);
            try
            {
                return service.GetMaterialPriceData(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  根据报价模拟单FSimulateBillId获取报价结果
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="simbillId"></param>
        /// <returns></returns>
        public static QuoteEvalPriceResult GetPriceResultBySimulateBillId(Context ctx, long simbillId)
        {
            var service = ServiceFactory.GetQuoteEvalService(ctx);
            try
            {
                // simbillId is forwarded without checks. For an id of 0 or an unknown bill, the
                // result, whether null or an empty object, is whatever the service returns.
                return service.GetPriceResultBySimulateBillId(ctx, simbillId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
