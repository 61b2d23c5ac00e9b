/*
 * Looks up suppliers, supplier master ids, default tax rates, purchase-order history prices and
 * confirmation data by relaying each request to an ISupplierService. Every static method follows
 * the same sequence: open the service through ServiceFactory, make one call with the arguments
 * unchanged, close the service in a finally block, then return the result. No state is shared
 * between calls. The confirmation methods take a list of bill ids, and CheckConfirmStatus also
 * takes a form id naming the bill type of those ids.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 供应商帮助类
    /// </summary>
    public class SupplierServiceHelper
    {
        /// <summary>
        /// 根据用户内码获取供应商内码
        /// </summary>
        [Obsolete("wrong, do not use")]
        public static long GetSupplierIdByUserId(Context ctx, long userId)
        {
            // The Obsolete attribute has only a message, so every call site compiles with a
            // warning rather than an error and the method still runs.
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            long result;
            try
            {
                result = service.GetSupplierIdByUserId(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取采购订单（含进行中的变更单）币种、含税单价、不含税单价、价格方案、价格日期、汇率（合同汇率或基准汇率）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="argPackage">币种、买方单位等参数</param>
        public static POHistoryPriceResultsPackage GetPOHistoryPriceResults(Context ctx, POHistoryPriceArgsPackage argPackage)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            POHistoryPriceResultsPackage result;
            try
            {
                // The argument package goes to the service unchanged, and the result package is
                // returned whole; the helper reads neither.
                result = service.GetPOHistoryPriceResults(ctx, argPackage);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据用户内码获取供应商主数据内码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">用户内码</param>
        /// <returns>供应商主数据内码</returns>
        public static long GetSupplierMasterIdByUserId(Context ctx, long userId)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            long result;
            try
            {
                // Returns a master id rather than a per-org supplier id. GetSupplierIdByMasterId
                // takes this master id with a use-org id to give one supplier id, and
                // GetSupplierIdsByMasterId gives all of them.
                result = service.GetSupplierMasterIdByUserId(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取供应商默认的税率
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="supplierId">供应商</param>
        /// <returns>税率</returns>
        public static decimal GetSupplierDefaultTeaRate(Context ctx, long supplierId)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            decimal result;
            try
            {
                // The rate is a decimal straight from the service; the helper does no rounding and
                // substitutes no default.
                result = service.GetSupplierDefaultTeaRate(ctx, supplierId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据供应商主数据和使用组织，获取供应商ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="useorgid">使用组织内码</param>
        /// <param name="masterId">供应商主数据内码</param>
        /// <returns>供应商内码</returns>
        public static long GetSupplierIdByMasterId(Context ctx, long useorgid, long masterId)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            long result;
            try
            {
                // Mind the argument order: the use-org id comes before the master id, and both are
                // longs, so swapping them still compiles.
                result = service.GetSupplierIdByMasterId(ctx, useorgid, masterId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据供应商主数据获取所有供应商内码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="masterId">供应商主数据内码</param>
        /// <returns>多个供应商内码</returns>
        public static List<long> GetSupplierIdsByMasterId(Context ctx, long masterId)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            List<long> result;
            try
            {
                // Returns a list where GetSupplierIdByMasterId returns one id, since no use org
                // narrows the match.
                result = service.GetSupplierIdsByMasterId(ctx, masterId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取当前采购员归属的供应商id列表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">用户id</param>
        /// <returns>供应商id列表</returns>
        public static List<long> GetSupplierIdsOfCurrentPurchaser(Context ctx, long userId)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            List<long> result;
            try
            {
                // Takes the same userId input as GetSupplierbNumsOfCurrentPurchaser; this one
                // returns ids, while that one returns codes as strings.
                result = service.GetSupplierIdsOfCurrentPurchaser(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取当前采购员归属的供应商代码列表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">用户id</param>
        /// <returns>供应商代码列表</returns>
        public static List<string> GetSupplierbNumsOfCurrentPurchaser(Context ctx, long userId)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            List<string> result;
            try
            {
                result = service.GetSupplierbNumsOfCurrentPurchaser(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 是否进行了推送报价
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="supplierId">供应商id</param>
        /// <param name="inquiryBillId">询价单id</param>
        /// <returns></returns>
        public static bool IsPushQuoteBill(Context ctx, long supplierId, long inquiryBillId)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            bool result;
            try
            {
                // Both ids are passed as given, and the bool is the service's answer with no
                // caching here.
                result = service.IsPushQuoteBill(ctx, supplierId, inquiryBillId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 检查确认状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="parentFormId">单据编码</param>
        /// <param name="Id">单据Id</param>
        /// <returns>错误消息</returns>
        public static List<string> CheckConfirmStatus(Context ctx, string parentFormId, List<long> Id)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            List<string> result;
            try
            {
                // The list of messages is passed back unchanged; the helper neither adds to it nor
                // filters it.
                result = service.CheckConfirmStatus(ctx, parentFormId, Id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取关联信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="Id">单据Id</param>
        /// <returns>采购订单信息</returns>
        public static DynamicObjectCollection GetPOOrderRelevantInfoForConfirm(Context ctx, List<long> Id)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            DynamicObjectCollection result;
            try
            {
                // This is one of three methods with the same shape, taking a list of ids and
                // returning rows; this one covers purchase orders, and the next two cover change
                // bills and receive bills.
                result = service.GetPOOrderRelevantInfoForConfirm(ctx, Id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取关联信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="Id">单据Id</param>
        /// <returns>采购变更信息</returns>
        public static DynamicObjectCollection GetPOChangeRelevantInfoForConfirm(Context ctx, List<long> Id)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            DynamicObjectCollection result;
            try
            {
                // Same pattern for purchase change bills; the Id list goes to the service without
                // a null or empty check.
                result = service.GetPOChangeRelevantInfoForConfirm(ctx, Id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取关联信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="Id">单据Id</param>
        /// <returns>仓库收货单信息</returns>
        public static DynamicObjectCollection GetReceiveBillRelevantInfoForConfirm(Context ctx, List<long> Id)
        {
            ISupplierService service = ServiceFactory.GetSupplierService(ctx);
            DynamicObjectCollection result;
            try
            {
                // Same pattern for receive bills; a null or empty Id list is passed on without a
                // check.
                result = service.GetReceiveBillRelevantInfoForConfirm(ctx, Id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
    }
}
