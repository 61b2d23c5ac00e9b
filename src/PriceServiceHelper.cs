/*
 * Gives callers static entry points for purchase and sales prices, discounts, price list queries,
 * reference and historical prices, and auxiliary-property price arguments. Every method follows
 * one pattern: get a price service from ServiceFactory with the caller's context, pass the same
 * context and arguments straight through, return the service's result unchanged, and close the
 * service in a finally block. No state is kept between calls, so each call opens and closes its
 * own service and the methods can be called in any order.
 */
using System.Collections.Generic;

using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;

using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Holds no fields, so the only thing the methods share is the factory they all call.
    /// </summary>
    public class PriceServiceHelper
    {
        /// <summary>
        /// Purchase price lookup taking PriceArgs; the result list is returned as the service built
        /// it, with no filtering or null check here.
        /// </summary>
        public static List<PriceResult> GetPurPriceArray(Context ctx, PriceArgs priceArg)
        {
            // The service is fetched on every call rather than cached, which is why each method
            // must close it itself.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetPurPriceArray(ctx, priceArg);
            }
            finally
            {
                // Runs whether the call returned or threw, so a failing lookup still releases the
                // service while the exception reaches the caller unchanged.
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 单据转换采购价
        /// </summary>
        public static List<PurPriceResult> GetNewPurchasePriceForBillConvert(Context ctx, PurPriceArgsPackage priceArgsPackage)
        {
            // Takes the same PurPriceArgsPackage as the quote, price list and VMI methods below,
            // so one package can be sent to any of them.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetNewPurchasePriceForBillConvert(ctx, priceArgsPackage);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 询价价格获取
        /// </summary>
        public static List<QuotePurPriceResult> GetPurRefPriceForQuote(Context ctx, PurPriceArgsPackage priceArgsPackage)
        {
            // Returns QuotePurPriceResult items instead of the PurPriceResult items the other
            // package-based methods return.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetPurRefPriceForQuote(ctx, priceArgsPackage);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same argument and result types as the bill conversion method above; only the service
        /// method called differs.
        /// </summary>
        public static List<PurPriceResult> GetNewPurchasePriceFromPriceList(Context ctx, PurPriceArgsPackage priceArgsPackage)
        {
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetNewPurchasePriceFromPriceList(ctx, priceArgsPackage);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// VMI variant of the price list lookup; this helper adds nothing of its own, and any
        /// difference comes from the service.
        /// </summary>
        public static List<PurPriceResult> GetNewVMIPurchasePriceList(Context ctx, PurPriceArgsPackage priceArgsPackage)
        {
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetNewVMIPurchasePriceList(ctx, priceArgsPackage);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Purchase-side discount lookup; its sales counterpart below takes the same DiscountArgs
        /// and returns the same result type.
        /// </summary>
        public static List<DiscountResult> GetPurDiscountArray(Context ctx, DiscountArgs discountArg)
        {
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetPurDiscountArray(ctx, discountArg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Works on a single entry id and returns one detail object rather than a list.
        /// </summary>
        public static DiscountDetailResult GetSalDiscountDetail(Context ctx, long entryId)
        {
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetSalDiscountDetail(ctx, entryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<DiscountResult> GetSalDiscountArray(Context ctx, DiscountArgs discountArg)
        {
            // Like every method here, it opens a new service even when called straight after
            // another lookup.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetSalDiscountArray(ctx, discountArg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Sales counterpart of GetPurPriceArray, with the same argument and result types.
        /// </summary>
        public static List<PriceResult> GetSalPriceArray(Context ctx, PriceArgs priceArg)
        {
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetSalPriceArray(ctx, priceArg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过物料编码获取价格
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lstMatNumbers">物料编码集合</param>
        public static Dictionary<long, Kingdee.K3.SCM.Core.SAL.FastPriceResult> GetSalPriceFastByMaterial(Context ctx, List<string> lstMatNumbers)
        {
            // The input is a list of material number strings, but the returned dictionary is keyed
            // by long, so how numbers map to keys is settled inside the service.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetSalPriceFastByMaterial(ctx, lstMatNumbers);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 售价列表查询
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="queryArgs">查询条件</param>
        /// <returns>售价信息集合</returns>
        public static DynamicObjectCollection QueryPriceListByParameters(Context ctx, Kingdee.K3.SCM.Core.SAL.QuerySalePriceArgs queryArgs)
        {
            // The query arguments are forwarded as given; any empty or missing conditions are left
            // for the service to handle.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.QueryPriceListByParameters(ctx, queryArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售订单获取最近售价
        /// </summary>
        public static DynamicObjectCollection QueryLatestPriceListByParameters(Context ctx, Kingdee.K3.SCM.Core.SAL.QueryLatestPriceArgs queryArgs)
        {
            // Uses QueryLatestPriceArgs, the same argument type that the detail method below also
            // receives.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.QueryLatestPriceListByParameters(ctx, queryArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取订单单价明细表的信息明细
        /// </summary>
        public static DynamicObjectCollection GetLatestPriceListDetailInfo(Context ctx, DynamicObjectType dot, Kingdee.K3.SCM.Core.SAL.QueryLatestPriceArgs args, params long[] fids)
        {
            // Because fids is a params array, callers may list ids inline or pass none, in which
            // case an empty array is forwarded.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetLatestPriceListDetailInfo(ctx, dot, args, fids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取在价格表符合条件的详细价格
        /// </summary>
        public static DynamicObjectCollection GetPriceListDetailInfo(Context ctx, DynamicObjectType dot, List<long> materialIds, params long[] fids)
        {
            // Both the material id list and the params fids array are passed through together
            // without being checked or merged here.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetPriceListDetailInfo(ctx, dot, materialIds, fids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 收付款申请单，采购申请单，采购订单引用上游单据的单价
        /// 付款申请单：引用付款申请依据单
        /// 收款申请单：引用销售订单，销售出库单，委外订单
        /// 采购订单：引用采购申请单
        /// 采购申请单：引用采购订单，采购申请单
        /// </summary>
        public static List<PurReferPriceResult> GetPurReferPrice(Context ctx, PurReferPriceArg priceArg)
        {
            // One PurReferPriceArg covers all the bill types named above; the helper does not
            // branch on the bill type.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetPurReferPrice(ctx, priceArg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供应商历史价格
        /// </summary>
        public static List<DynamicObject> GetHisPoPrices(Context ctx, long purOrgId, long supId, long currId, List<PurPriceArgs> priceArgs)
        {
            // Purchase organization, supplier and currency are passed as single ids alongside the
            // whole list of price arguments.
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                return service.GetHisPoPrices(ctx, purOrgId, supId, currId, priceArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料辅助属性对价格影响参数包
        /// </summary>
        public static MaterialAffectPriceAuxProArgPackage LoadMaterialAffectPriceAuxProArgs(Context ctx, List<long> matIds)
        {
            IPriceService service = ServiceFactory.GetPriceService(ctx);
            try
            {
                // The material id list goes through unchanged, and the returned package is
                // whatever the service builds for those ids.
                return service.LoadMaterialAffectPriceAuxProArgs(ctx, matIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }
    }
}
