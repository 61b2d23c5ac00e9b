/*
 * Gives purchasing client code static entry points that each forward one request to the purchase
 * service that ServiceFactory.GetPurchaseNewService returns for the caller's Context. Every method
 * takes the same three steps: get the service, make exactly one call with its own arguments
 * unchanged, then hand the service to ServiceFactory.CloseService in a finally block. No state is
 * kept between calls and no method calls another, so the methods can be used in any order, and any
 * ordering that matters is decided by the service. Nothing is caught, so exceptions from the
 * service reach the caller after the service has been closed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.K3.Core.SCM.PUR;
using Kingdee.K3.SCM.DRP.BusinessEntity;
using Kingdee.K3.SCM.Core.PUR;
using Kingdee.BOS.Core.NetworkCtrl;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 采购扩展服务接口类
    /// </summary>
    public class PurchaseNewServiceHelper
    {
        /// <summary>
        /// 采购组织获取是否公共库存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purOrgId"></param>
        /// <returns></returns>
        public static bool GetVmiIdentifyFromPurOrgMaterial(Context ctx, long purOrgId, long materialMasterId)
        {
            // The service is fetched before the try with the same Context that is later passed
            // into the call. Each run of this helper gets its own service reference and releases
            // it before returning, and no field caches it.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            // The try opens only after the service has been obtained. If GetPurchaseNewService
            // throws, the finally block never runs and CloseService is not called with an
            // unassigned reference.
            try
            {
                // purOrgId and materialMasterId are forwarded in that order. Both are plain longs,
                // so there is nothing to null-check, and a zero id is passed through unchanged.
                return purchaseNewService.GetVmiIdentifyFromPurOrgMaterial(ctx, purOrgId,materialMasterId);
            }
            finally
            {
                // Runs on both the return path and the exception path. The bool produced in the
                // try is held and returned only after this finishes, and if CloseService itself
                // throws, that exception replaces the result or the earlier exception.
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 判断是否关联生成付款单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orderId">采购订单内码</param>
        /// <param name="payBillEntryid">付款单明细内码</param>
        /// <returns>是否关联付款</returns>
        public static bool HasRelatePayBill(Context ctx, long orderId, long payBillEntryid)
        {
            // Returns the service's bool for the order and pay-bill entry pair unchanged. Nothing
            // is cached, so repeated calls with the same ids each reach the service.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.HasRelatePayBill(ctx, orderId, payBillEntryid);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 检查关联内购入库单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="inStockFId"></param>
        /// <returns></returns>
        public static bool CheckHasRelateInnerBill(Context ctx, long inStockFId)
        {
            // Checks one inbound-stock id and returns the result as is. Because nothing is caught,
            // a failing lookup reaches the caller as an exception, not as false.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.CheckHasRelateInnerBill(ctx, inStockFId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 更改供应商
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIdList"></param>
        /// <param name="selectedSupplier"></param>
        /// <returns></returns>
        public static bool UpdateEntrySupplier(Context ctx, StringBuilder entryIdList, DynamicObject selectedSupplier, long purchaseOrgId)
        {
            // The entry ids arrive as a StringBuilder and are forwarded without being read, split
            // or validated here, so their format is an agreement between the caller and the
            // service.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // selectedSupplier and purchaseOrgId travel with the ids in one call, so the
                // service receives the entries, the supplier and the organization together. The
                // bool it returns is not rechecked.
                return purchaseNewService.UpdateEntrySupplier(ctx, entryIdList, selectedSupplier, purchaseOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 根据采购组织、物料、供应商、单位、币别、日期检查价目表记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purchaseOrgId">采购组织id</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPriceCategoryList(Context ctx, long purchaseOrgId, List<long> lstMaterialIds, List<long> lstCurrencyId, List<long> lstUnitId)
        {
            // Forwards one purchase organization followed by three id lists, for materials,
            // currencies and units. None of the lists is checked here for null, emptiness or equal
            // length before the call.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPriceCategoryList(ctx, purchaseOrgId, lstMaterialIds, lstCurrencyId, lstUnitId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 得业务对象的主业务单元内码的静态方法
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="baseDataType">业务对象类型（结果需要的，与ids的要一致）</param>
        /// <param name="ids">待转换的ids</param>
        /// <returns>key:非主业务单元内码,val:主业务单元内码</returns>
        public static Dictionary<long, long> GetMasterIds(Context ctx, string baseDataType, List<long> ids)
        {
            // The Dictionary comes straight from the service, so an id the service leaves out has
            // no key. Reading such an id with the indexer throws KeyNotFoundException, while
            // TryGetValue returns false.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetMasterIds(ctx, baseDataType, ids);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取微信二维码公众号参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="WXPublicAcc">公众号ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetWXPublicAcc(Context ctx, long WXPublicAcc)
        {
            // The account id is a long, and the service's row collection is returned without being
            // filtered or reordered here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetWXPublicAcc(ctx, WXPublicAcc);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获得物料相同采购组织下最新的供应商
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="lstMaterialIds">物料ID集合</param>
        /// <param name="purchaseOrgId">采购组织ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurchasePriceListForQuotePriceFirst(Context ctx, List<long> lstMaterialIds, long purchaseOrgId)
        {
            // The material list is forwarded first and the organization second, which is the
            // reverse of the parameter order GetPriceCategoryList uses.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPurchasePriceListForQuotePriceFirst(ctx, lstMaterialIds, purchaseOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }
        /// <summary>
        /// 获得物料相同采购组织下最新的供应商(按物料物料范围和采购组织)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMaterialIds"></param>
        /// <param name="purchaseOrgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurchasePriceListForQuotePriceFirstByMG(Context ctx, List<long> lstMaterialIds, long purchaseOrgId)
        {
            // Same argument shape as the helper above, but it is forwarded to the service's ByMG
            // method. The two helpers differ only in which service method answers, so swapping one
            // for the other changes the query but not the acquire, call and close steps.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPurchasePriceListForQuotePriceFirstByMG(ctx, lstMaterialIds, purchaseOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 推订单核销多选处理网控
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <returns>核销订单结果</returns>
        public static PurQuotaResult QuotaPushOrders(Context ctx, PurQuotaOrderInfo quotaOrderInfo)
        {
            // Anything the push needs beyond ctx has to travel inside quotaOrderInfo, because this
            // helper adds no other argument. The PurQuotaResult is returned exactly as the service
            // builds it.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.QuotaPushOrders(ctx, quotaOrderInfo);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 根据当前用户及业务对象获取单据类型
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetBillTypes(Context ctx, string formId)
        {
            // Only formId and the Context are passed. No user id is given explicitly, so any
            // per-user selection of bill types can come only from the Context handed to the
            // service.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetBillTypes(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 非标报价请购单报价单据类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="notStandBillTypeEntryIds"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetQuoteReqEntryBillTypeDics(Context ctx, List<long> notStandBillTypeEntryIds)
        {
            // An empty list is passed on rather than short-circuited, so the service call happens
            // even when there is nothing to look up.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetQuoteReqEntryBillTypeDics(ctx, notStandBillTypeEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 得调拨单（接口）与采购申请单（原始单据）相关的信息
        /// </summary>
        /// <returns></returns>
        public static DynamicObjectCollection GetTransferoutQtyList(Context ctx, long[] entryIdList)
        {
            // Entry ids arrive as a long array rather than a List, unlike most id-list helpers
            // here. A caller holding a List<long> needs ToArray() before calling.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetTransferoutQtyList(ctx, entryIdList);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 供应商币别缓存信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="suppIdList"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSupplierCurrencyIdList(Context ctx, long[] suppIdList)
        {
            // Supplier ids go in as a long array and rows come back as a DynamicObjectCollection.
            // This helper keeps no state, so any caching of the currency data is not done here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSupplierCurrencyIdList(ctx, suppIdList);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }



        /// <summary>
        /// 获取自定义字段映射字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<QuotaCustomFields> GetQuoteCustomFieldMapping(Context ctx)
        {
            // Takes only the Context, so the returned mapping cannot vary with any other caller
            // input. The List<QuotaCustomFields> is handed back as the service returns it.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetQuoteCustomFieldMapping(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 是否发往所有供应商
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="inquiryBill">询价单编码</param>
        /// <returns></returns>
        public static bool IsToAllSuppliers(Context ctx, string inquiryBill)
        {
            // inquiryBill is not trimmed or null-checked here, so an empty or null string reaches
            // the service exactly as given.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.IsToAllSuppliers(ctx, inquiryBill);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 查关联分录内码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="linkTableName">关联关系表名表名</param>
        /// <param name="srcTableName">申请单据名</param>
        /// <param name="trackIds">统计szId</param>
        /// <param name="trackEntryIds">统计分录ids</param>
        /// <param name="isTrackDown">是否下查统计</param>
        /// <returns></returns>
        public static List<long> GetLinkBillEntryIds(Context ctx, string linkTableName, string srcTableName, string[] trackIds, string[] trackEntryIds, bool isTrackDown)
        {
            // The arguments keep their declared order: two table names, two string arrays of ids,
            // then the isTrackDown flag. The ids are strings, so any numeric formatting has to be
            // done by the caller.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // This helper does not branch on isTrackDown. Both values share the same acquire,
                // call and close sequence, and the service decides what the flag changes.
                return purchaseNewService.GetLinkBillEntryIds(ctx, linkTableName, srcTableName, trackIds, trackEntryIds, isTrackDown);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 补充计算联查统计数-采购收料通知单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="linkTableName">关联关系表名表名</param>
        /// <param name="srcTableName">申请单据名</param>
        /// <param name="tableName">单据名</param>
        /// <param name="trackIds">统计单据内码</param>
        /// <param name="isTrackUp">是否上查统计</param>
        /// <param name="isShowEntry">是否显示分录</param>
        /// <returns></returns>
        public static List<long> GetTrackBillIdsForScp(Context ctx, string linkTableName, string srcTableName, string tableName, string[] trackIds, bool isTrackUp, bool isShowEntry)
        {
            // Unlike GetLinkBillEntryIds, the direction flag here is named isTrackUp, and two more
            // inputs, tableName and isShowEntry, are forwarded. All seven arguments keep their
            // declared order.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetTrackBillIdsForScp(ctx, linkTableName, srcTableName, tableName, trackIds, isTrackUp, isShowEntry);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// The reference date dtNow is supplied by the caller and forwarded with orgId, so the date
        /// used is whatever the caller chooses, not the server clock read at this point.
        /// </summary>
        public static DynamicObjectCollection GetInStockAnalysis(Context ctx, long orgId, DateTime dtNow)
        {
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetInStockAnalysis(ctx, orgId, dtNow);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 更新采购订单报价标记
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billId">单据id</param>
        /// <returns>true:更新成功；false：更新失败</returns>
        public static bool UpdateQuoteMsg(Context ctx, long billId)
        {
            // A false result is returned, not thrown, so a caller that ignores the bool gets no
            // other sign from this helper that the update did not happen.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.UpdateQuoteMsg(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取请购单预测方案
        /// </summary>
        /// <param name="lstEntryIds">申请单id集合</param>
        /// <returns>申请单预测方案集合</returns>
        public static DynamicObjectCollection GetSummaryPredictData(Context ctx, List<long> lstEntryIds)
        {
            // This helper and the next two take the same List<long> and differ only in the service
            // method they call, so one id list can be reused for all three lookups.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSummaryPredictData(ctx, lstEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取请购单生产需求明细
        /// </summary>
        /// <param name="lstEntryIds">申请单id集合</param>
        /// <returns>申请单生产需求明细集合</returns>
        public static DynamicObjectCollection GetSummaryProduceData(Context ctx, List<long> lstEntryIds)
        {
            // Second of the three summary lookups that share one id list. Each call gets and
            // closes its own service, so calling all three costs three separate acquire and close
            // cycles.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSummaryProduceData(ctx, lstEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取请购单生产日计划
        /// </summary>
        /// <param name="lstEntryIds">申请单id集合</param>
        /// <returns>申请单生产日计划集合</returns>
        public static DynamicObjectCollection GetSummaryPlanData(Context ctx, List<long> lstEntryIds)
        {
            // Third summary lookup. These helpers share no state, so the three can run in any
            // order and none depends on another having run first.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSummaryPlanData(ctx, lstEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }


        /// <summary>
        /// 请购改单汇总 - 获取源分录对应的目标单信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetRelationData(Context ctx, List<long> lstEntryIds, string SourceBill)
        {
            // The SourceBill string travels with the entry ids unchanged and is not checked
            // against any set of bill names here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetRelationData(ctx, lstEntryIds, SourceBill);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// Forwards the id list unchanged to the service method of the same name and returns its
        /// DynamicObjectCollection as is, using the usual acquire, call and close sequence.
        /// </summary>
        public static DynamicObjectCollection GetFMtoNOByMatId(Context ctx, List<long> lstEntryIds)
        {
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetFMtoNOByMatId(ctx, lstEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 从价目表更新单据上下限
        /// </summary>
        /// <param name="priceListLimitData"></param>
        public static void UpdateBillUpDownPrice(Context ctx, List<PriceListLimitDataItem> priceListLimitData, string tmpTableName, string FromID)
        {
            // Takes the same List<PriceListLimitDataItem> type that GetPriceListLimitData and
            // GetPriceListLimitDataByBill return, so their results can be passed straight in. This
            // is a void call, so success is known only by the absence of an exception.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // tmpTableName and FromID are forwarded as text. This helper neither creates nor
                // drops any table with that name.
                purchaseNewService.UpdateBillUpDownPrice(ctx, priceListLimitData, tmpTableName, FromID);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取指定用户在相应财务组织在职信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="useOrgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUserStaffInUseOrg(Context ctx, long userId, long useOrgId)
        {
            // Both ids are longs and are forwarded user first, then organization. Swapping them
            // still compiles, because the types match.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetUserStaffInUseOrg(ctx, userId, useOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取委外订单基于委外材料清单关联的委外材料清单表头信息
        /// </summary>
        public static DynamicObjectCollection GetPPBOMInfoBySubOrderEntryIds(Context ctx, List<long> subOrderEntryIds)
        {
            // The List<long> is forwarded without removing duplicates, so repeated sub-order entry
            // ids reach the service as given.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPPBOMInfoBySubOrderEntryIds(ctx, subOrderEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取生产订单关联的生产BOM表头信息
        /// </summary>
        public static DynamicObjectCollection GetMOBOMInfoByMOOrderEntryIds(Context ctx, List<long> moOrderEntryIds)
        {
            // Same shape as the sub-order lookup above, but for MO order entry ids. The two
            // helpers are independent and neither calls the other.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetMOBOMInfoByMOOrderEntryIds(ctx, moOrderEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取至少分一部分的委外计划数据
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="lstEntryIds">申请单分录id集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSummaryOutsourcingData(Context ctx, List<long> lstEntryIds)
        {
            // Like the other summary helpers, it forwards request-entry ids and returns the
            // service's collection directly, keeping nothing between calls.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSummaryOutsourcingData(ctx, lstEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取PPBOMKEY根据委外订单申请单ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPPBOMIdByOrderEntry(Context ctx, List<long> lstEntryids)
        {
            // Returns a collection of rows for a list of order entries. Compare
            // GetPPBOMPKeyBySUBEntryID further down, which takes one long and returns one long.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPPBOMIdByOrderEntry(ctx, lstEntryids);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 回写采购订单的逻辑
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="changeObj">变更的单据</param>
        /// <param name="poObj">采购订单</param>
        /// <param name="option">是否是反审核等调整</param>
        public static void WriteBackPurchaseOrder(Context ctx, DynamicObject[] changeObj, DynamicObject[] poObj, OperateOption option)
        {
            // The change bills, the purchase orders and the OperateOption are handed over in a
            // single call. This helper opens no transaction of its own, so any transaction
            // handling belongs to the service call.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // option is not inspected here. Any flag set on it is read only by the service.
                purchaseNewService.WriteBackPurchaseOrder(ctx, changeObj, poObj, option);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 检查选择的采购订单是否存在已分配未审核的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fId"></param>
        /// <returns></returns>
        public static bool CheckPOExistsNotActivedData(Context ctx, long fId)
        {
            // Checks one purchase order id and returns the service's bool.
            // CheckContractExistsNotActivedData further down applies the same pattern to
            // contracts.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.CheckPOExistsNotActivedData(ctx, fId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 订单状态流转
        /// </summary>
        /// <param name="ctx"></param>
        public static void ReChangeFlag(Context ctx)
        {
            // Takes only the Context, so which orders are affected is chosen entirely inside the
            // service. Calling it twice simply repeats the service call, because nothing here
            // records that it already ran.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.ReChangeFlag(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 下推时协助之前的状态流转处理逻辑
        /// </summary>
        /// <param name="ctx"></param>
        public static void PushReChangeFlag(Context ctx, string[] id)
        {
            // Unlike ReChangeFlag, this forwards a string array of ids with the Context. The
            // helper neither parses the ids as numbers nor removes duplicates.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.PushReChangeFlag(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 当到货未全部完成，且变更日期小于指定日期时，关闭订单
        /// </summary>
        /// <param name="ctx"></param>
        public static void ReBatchClose(Context ctx)
        {
            // A Context-only batch call. No date or threshold is passed from here, so whatever
            // cutoff applies is set inside the service.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.ReBatchClose(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 回写采购合同订单
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="changeObj">变更的单据</param>
        /// <param name="contractObj">采购合同</param>
        /// <param name="option">是否是反审核等调整</param>
        public static void WriteBackPurchaseContract(Context ctx, DynamicObject[] changeObj, DynamicObject[] contractObj, OperateOption option)
        {
            // The four-argument form calls the service's matching four-argument overload. The
            // five-argument form below also passes a PurContractChangeCommon.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.WriteBackPurchaseContract(ctx, changeObj, contractObj, option);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 回写采购合同订单
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="changeObj">变更的单据</param>
        /// <param name="contractObj">采购合同</param>
        /// <param name="option">是否是反审核等调整</param>
        /// <param name="purContractChangeCommon">合同变更逻辑</param>
        public static void WriteBackPurchaseContract(Context ctx, DynamicObject[] changeObj, DynamicObject[] contractObj, OperateOption option, PurContractChangeCommon purContractChangeCommon)
        {
            // Overload resolution picks this form whenever a fifth argument is given.
            // purContractChangeCommon is forwarded last, and a null passed here reaches the
            // service unchanged.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.WriteBackPurchaseContract(ctx, changeObj, contractObj, option, purContractChangeCommon);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 检查选择的采购合同是否存在已分配未审核的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fId"></param>
        /// <returns></returns>
        public static bool CheckContractExistsNotActivedData(Context ctx, long fId)
        {
            // Contract counterpart of CheckPOExistsNotActivedData, with the same id type and the
            // same bool result, but a different service method.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.CheckContractExistsNotActivedData(ctx, fId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取物料的启用批次属性
        /// </summary>
        /// <param name="materialIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMaterialUseLot(Context ctx, long[] materialIds)
        {
            // Material ids go in as a long array. The rows come back as a DynamicObjectCollection,
            // and no per-material lookup structure is built here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetMaterialUseLot(ctx, materialIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商退料情况排名列表
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="supplierIds">供应商ID集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSupplierMRBRankingList(Context ctx, DateTime begindate, DateTime enddate, List<long> supplierIds = null)
        {
            // supplierIds defaults to null. When it is omitted, null is forwarded as is rather
            // than replaced with an empty list, so the service decides what a null filter means.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // begindate and enddate are not checked for order, so a reversed range reaches the
                // service unchanged.
                return purchaseNewService.GetSupplierMRBRankingList(ctx, begindate, enddate, supplierIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取过期订单列表
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="supplierIds">供应商ID集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOverduedOrderList(Context ctx, List<long> supplierIds = null)
        {
            // Only a supplier filter is accepted, again defaulting to null. No date range is
            // passed, so the service and its Context decide which orders count as overdue.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOverduedOrderList(ctx, supplierIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取未入库收料通知单列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="supplierIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUnInstockReceiveBillList(Context ctx, DateTime begindate, DateTime enddate, List<long> supplierIds = null)
        {
            // DateTime form of the received-bill query. A call with DateTime arguments binds here,
            // and a call with string dates binds to the New variant below.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetUnInstockReceiveBillList(ctx, begindate, enddate, supplierIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取未入库收料通知单列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="supplierIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUnInstockReceiveBillNewList(Context ctx, string begindate, string enddate, List<long> supplierIds = null)
        {
            // begindate and enddate are forwarded as text without parsing, so the date format is
            // an agreement between the caller and the service, and a malformed string is not
            // caught here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetUnInstockReceiveBillNewList(ctx, begindate, enddate, supplierIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// isEffectPurDepart
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="deptId">部门</param>
        /// <returns></returns>
        public static bool isEffectPurDepart(Context ctx, long deptId)
        {
            // Takes one department id and returns the service's bool. Nothing is cached, so each
            // check is a fresh service call.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.isEffectPurDepart(ctx, deptId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取价目表上下限信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<PriceListLimitDataItem> GetPriceListLimitData(Context ctx, List<int> priceListEntryIds)
        {
            // Entry ids are int here rather than long, so a caller holding long ids must narrow
            // them, and any id above int.MaxValue (2147483647) cannot be passed.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // Returns the List<PriceListLimitDataItem> as the service builds it. That list can
                // be fed directly into UpdateBillUpDownPrice above.
                return purchaseNewService.GetPriceListLimitData(ctx, priceListEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 根据单据内码，获取对应价目表上下限信息
        /// 1  采购订单、2 采购收料通知单、3 采购申请单、4 委外申请单、5 采购请购单
        /// 建议的单据类型：32  供应商对账单、322  采购无源单入库、20 采购退料通知单、303 采购价目表、65 采购报价单、Svc_TaxOfferPrice   采购统一报价审核
        /// 涉及价格变动fJoinQty定义： 1
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="priceListEntryIds">价目表分录内码字典，key，单据类型：1 采购订单 2 采购收料通知单 3 采购申请单 4 委外申请单 5 采购请购单， val 单据分录内码</param>
        /// <returns></returns>
        public static List<PriceListLimitDataItem> GetPriceListLimitDataByBill(Context ctx, Dictionary<int, int> priceListEntryIds)
        {
            // Dictionary keys are unique, so each key carries one int per call. For example, keys
            // 1 and 2 with values 501 and 602 send two pairs. A second Add under key 1 throws
            // ArgumentException while the argument is being built, and an indexer assignment would
            // replace 501.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPriceListLimitDataByBill(ctx, priceListEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取币别精度
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Dictionary<long,int> GetCurrAmountDigit(Context ctx, List<long> currencyIds)
        {
            // For example, with currencyIds [1, 7] the caller gets back whatever
            // Dictionary<long,int> the service builds. This helper adds no default digit count for
            // an id missing from that map.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetCurrAmountDigit(ctx, currencyIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 存储采购申请单成功转单信息
        /// </summary>
        /// <param name="ctx"></param>
        public static void SaveAssortReqHistory(Context ctx, Kingdee.K3.SCM.Core.PUR.AssortReqHistoryArg arg)
        {
            // Takes a fully qualified AssortReqHistoryArg from the Kingdee.K3.SCM.Core.PUR
            // namespace imported above and returns nothing, so the save is confirmed only by the
            // call not throwing.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.SaveAssortReqHistory(ctx, arg);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取未结合采购的有效收料通知单单据体内码及单据内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetHavenotSaveScpRecBills(Context ctx, List<long> billIds)
        {
            // Bill ids go in as a List<long>. The rows of entry and bill ids come back exactly as
            // the service produces them.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetHavenotSaveScpRecBills(ctx, billIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 根据采购订单明细id获取采购订单及采购订单物料相关数据(备库属性/供应方式)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPoBkInfoByEntryIds(Context ctx, string[] entryIds)
        {
            // Entry ids are strings here, not longs, so numeric ids must be formatted by the
            // caller. The array goes to the service unchanged.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPoBkInfoByEntryIds(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 记录采购业务的日志
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="key">键</param>
        /// <param name="data">数据</param>
        /// <param name="msg">备注</param>
        public static void LogPurBusInfo(Context ctx, string key, string data, string msg)
        {
            // The key, data and msg strings are written only through the service call, never by
            // this helper itself. Because nothing is caught, a failure while logging reaches the
            // business code that called it as an exception.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.LogPurBusInfo(ctx, key, data, msg);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商本年采购最近付款信息供应商洞察
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplierNum"></param>
        /// <param name="supplierMasterId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSupplierInsight(Context ctx, string supplierNum, string supplierMasterId)
        {
            // The supplier is identified by two strings, a number and a master id, passed in
            // declared order. Both are strings, so swapping them still compiles.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSupplierInsight(ctx, supplierNum, supplierMasterId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商一段时间内采购金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SupplierNum"></param>
        /// <param name="SupplierMasterId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static string GetSIPurchaseAmount(Context ctx, string SupplierNum, string SupplierMasterId, DateTime StartDate, DateTime EndDate)
        {
            // Returns a string, not a decimal, so the amount's text form comes from the service
            // and callers must parse it before doing arithmetic. The date range is forwarded
            // unchecked.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSIPurchaseAmount(ctx, SupplierNum, SupplierMasterId, StartDate, EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商最近采购时间
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SupplierNum"></param>
        /// <param name="SupplierMasterId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSIRecentTransInfo(Context ctx, string SupplierNum, string SupplierMasterId, DateTime StartDate, DateTime EndDate)
        {
            // Same shape as GetSIPurchaseAmount but returns rows. Every GetSI helper from
            // GetSIPurchaseAmount to GetSISupplierArr forwards SupplierNum, SupplierMasterId,
            // StartDate and EndDate in that order.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSIRecentTransInfo(ctx, SupplierNum, SupplierMasterId, StartDate, EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取本年供应商历史交易明细表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SupplierMasterId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSITransDetail(Context ctx, string SupplierNum, string SupplierMasterId, DateTime StartDate, DateTime EndDate)
        {
            // Returns detail rows for the same supplier and range. A caller that combines several
            // GetSI helpers makes a separate acquire, call and close cycle for each one, with no
            // shared state between them.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSITransDetail(ctx, SupplierNum, SupplierMasterId, StartDate, EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商当年至今入库金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SupplierNum"></param>
        /// <param name="SupplierMasterId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static string GetSIInstockAmount(Context ctx, string SupplierNum, string SupplierMasterId, DateTime StartDate, DateTime EndDate)
        {
            // Returns a string like GetSIPurchaseAmount, so the caller converts it before doing
            // arithmetic. No rounding or formatting is applied here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSIInstockAmount(ctx, SupplierNum, SupplierMasterId, StartDate, EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商当年至今退料金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SupplierNum"></param>
        /// <param name="SupplierMasterId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static string GetSIReturnAmount(Context ctx, string SupplierNum, string SupplierMasterId, DateTime StartDate, DateTime EndDate)
        {
            // Also a string. For example, a figure that subtracts this return amount from the
            // in-stock amount has to parse both strings first, because neither helper returns a
            // number.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSIReturnAmount(ctx, SupplierNum, SupplierMasterId, StartDate, EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商当年累计已付款金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="SupplierNum"></param>
        /// <param name="SupplierMasterId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static string GetSIPayAmount(Context ctx, string SupplierNum, string SupplierMasterId, DateTime StartDate, DateTime EndDate)
        {
            // StartDate and EndDate are passed with whatever Kind and time of day the caller set.
            // They are not normalized to whole dates here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSIPayAmount(ctx, SupplierNum, SupplierMasterId, StartDate, EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取本年度供应商采购情况数据集
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSISupplierArr(Context ctx, string SupplierNum, string SupplierMasterId, DateTime StartDate, DateTime EndDate)
        {
            // Returns a collection rather than a string and covers the same supplier and date
            // range as the amount helpers above.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSISupplierArr(ctx, SupplierNum, SupplierMasterId, StartDate, EndDate);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 公共库存供应商下推时是否可以修改该参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool GetVMINcTypeCanChange(Context ctx)
        {
            // A Context-only bool query. No bill or supplier is passed, so the answer can vary
            // only with the Context and the data behind the service.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetVMINcTypeCanChange(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 删除NC系统供应商日志
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="NCID"></param>
        /// <returns></returns>
        public static int DeleteNC_Supplier(Context ctx, string NCID)
        {
            // The int from the service is returned unchecked. No exception is raised here for any
            // particular value, so a caller that needs to act on it must inspect it.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.DeleteNC_Supplier(ctx, NCID);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 删除NC系统组织日志
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="NCID"></param>
        /// <returns></returns>
        public static int DeleteNC_Org(Context ctx, string NCID)
        {
            // Same shape as DeleteNC_Supplier, calling a different service method. The DeleteNC
            // helpers are separate calls, so if a caller runs them in sequence and one throws, the
            // deletions already made are not undone here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.DeleteNC_Org(ctx, NCID);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 删除NC系统日志头
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="NCID"></param>
        /// <returns></returns>
        public static int DeleteNC_Head(Context ctx, string NCID)
        {
            // Header deletion. Its order relative to the organization and supplier deletions is
            // left to the caller, because nothing in this class sequences them.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.DeleteNC_Head(ctx, NCID);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 添加NC日志头
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="vmiNCType"></param>
        /// <param name="NCID"></param>
        /// <returns></returns>
        public static int CreateNcLog_Head(Context ctx, string vmiNCType, string NCID)
        {
            // Both strings are forwarded, vmiNCType then NCID, and the service's int is returned.
            // NCID is the key argument that the create and delete helpers have in common.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.CreateNcLog_Head(ctx, vmiNCType, NCID);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 向NC记录数据表插入组织关系Log数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ncId"></param>
        /// <param name="ConsumptionOrgIdString"></param>
        public static void CreateNcLog_Org(Context ctx, string ncId, string ConsumptionOrgIdString)
        {
            // Organization ids are passed as one string, not an array, and are forwarded without
            // splitting or validation here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.CreateNcLog_Org(ctx, ncId, ConsumptionOrgIdString);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 向NC记录数据表插入供应商关系Log数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ncId"></param>
        /// <param name="SupplierMastIdString"></param>
        public static void CreateNcLog_Sup(Context ctx, string ncId, long[] SupplierMastIdString)
        {
            // SupplierMastIdString is typed long[] here, unlike the string form CreateNcLog_Org
            // takes for organizations. It is forwarded unchanged with ncId.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.CreateNcLog_Sup(ctx, ncId, SupplierMastIdString);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 查询NC记录已存在的组织关系
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ncId"></param>
        /// <param name="ConsumptionOrgIdString"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetExistsNc_Org(Context ctx, string ncId, string ConsumptionOrgIdString)
        {
            // Takes the same ncId and organization string as CreateNcLog_Org, so the same pair of
            // values can be passed to both helpers.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetExistsNc_Org(ctx, ncId, ConsumptionOrgIdString);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 查询NC记录已存在的供应商
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ncId"></param>
        /// <param name="SupplierMastIdString"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetExistsNc_Sup(Context ctx, string ncId, long[] SupplierMastIdString)
        {
            // Supplier counterpart of GetExistsNc_Org. It uses the same long[] form of ids that
            // CreateNcLog_Sup takes.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetExistsNc_Sup(ctx, ncId, SupplierMastIdString);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取单据类型用户参数
        /// </summary>
        /// <returns></returns>
        public static DynamicObjectCollection GetBillTypeUserParam(Context ctx, string formId)
        {
            // Looks up parameters by formId only. Like GetBillTypes, it passes no user id, so
            // per-user results depend on the Context.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetBillTypeUserParam(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 采购变更单附件保存逻辑
        /// </summary>
        /// <param name="op"></param>
        /// <param name="xPOCommon"></param>
        public static void DoAttachmentSave(Context ctx, OperateOption op, PurContractChangeCommon xPOCommon)
        {
            // The OperateOption and the PurContractChangeCommon are forwarded without being read
            // here. As a void call, the save is confirmed only by returning without an exception.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.DoAttachmentSave(ctx, op, xPOCommon);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商未完成业务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplierMasterId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSupplierUnfinished(Context ctx, string supplierNum, long supplierMasterId, long orgId)
        {
            // supplierMasterId is a long here but a string in the GetSI helpers above, so a value
            // taken from one family must be converted before it is used with the other.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSupplierUnfinished(ctx, supplierNum, supplierMasterId, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取供应商本年采购最近交易信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplierNum"></param>
        /// <param name="supplierMasterId"></param>
        public static DynamicObjectCollection GetSURecentTransInfo(Context ctx, string supplierNum, long supplierMasterId, long orgId)
        {
            // Same three arguments in the same order as GetSupplierUnfinished, forwarded to a
            // different service method.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSURecentTransInfo(ctx, supplierNum, supplierMasterId, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }


        /// <summary>
        /// 获取指定供应商未完成业务次数数据集
        /// </summary>
        /// <param name="uniques"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUIncompletBusCount(Context ctx, List<string> uniques, SupplierForbidFreezeArg sfarg)
        {
            // Takes a list of unique keys plus a SupplierForbidFreezeArg. Neither is checked here
            // for null or emptiness.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSUIncompletBusCount(ctx, uniques, sfarg);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取指定供应商未完成业务详情数据集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sfarg"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUIncompletBusDetail(Context ctx, SupplierForbidFreezeArg sfarg)
        {
            // Only the SupplierForbidFreezeArg is forwarded with the Context, so any supplier or
            // organization scope has to travel inside that object.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSUIncompletBusDetail(ctx, sfarg);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取指定供应商、组织未完成业务（应付款）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tempTableName"></param>
        /// <param name="sfarg"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUIncompletPayable(Context ctx, string tempTableName, SupplierForbidFreezeArg sfarg)
        {
            // Puts a temporary table name ahead of the SupplierForbidFreezeArg. The name is
            // forwarded as text, and this helper neither creates nor drops that table.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSUIncompletPayable(ctx, tempTableName, sfarg);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取指定供应商、组织未完成业务（预付款）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tempTableName"></param>
        /// <param name="sfarg"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUIncompletedPrepay(Context ctx, string tempTableName, SupplierForbidFreezeArg sfarg)
        {
            // Takes the same argument pair as GetSUIncompletPayable, tempTableName first, but
            // forwards it to the prepay service method.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSUIncompletedPrepay(ctx, tempTableName, sfarg);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取指定供应商、组织未完成业务(协同供应商数字库存)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tempTableName"></param>
        /// <param name="supplierMasterId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUVMIInvertory(Context ctx, string tempTableName, long supplierMasterId, long orgId)
        {
            // Unlike the payable and prepay helpers, this takes explicit supplierMasterId and
            // orgId longs after the table name instead of a SupplierForbidFreezeArg.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetSUVMIInvertory(ctx, tempTableName, supplierMasterId, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取采购订单风险服务配置（获取指定类型配置）
        /// </summary>
        public static PurOrderRiskConfig GetOrderRiskConfig(Context ctx, bool isDefault)
        {
            // A call with only ctx and isDefault binds to this overload, not to the JSONObject one
            // below, because C# prefers the candidate that needs no default argument filled in.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRiskConfig(ctx, isDefault);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取采购订单风险服务配置（获取指定类型配置）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="isDefault">是否默认配置</param>
        /// <param name="configType">配置类型</param>
        /// <returns></returns>
        public static JSONObject GetOrderRiskConfig(Context ctx, bool isDefault, string configType = "base")
        {
            // A two-argument call binds to the overload above, so this one runs only when
            // configType is supplied. The caller's value is forwarded unchanged.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRiskConfig(ctx, isDefault, configType);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 更新采购订单风险服务配置
        /// </summary>
        public static bool UpdateRiskConfig(Context ctx, string config, out string message, string configType = "base")
        {
            // configType defaults to "base" when omitted, and that literal is what the service
            // receives. The config text is forwarded without being parsed here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // message is assigned through the service's out argument. If the call throws, the
                // method exits through the finally block and the caller gets no result from
                // message or from the bool.
                return purchaseNewService.UpdateRiskConfig(ctx, config, out message, configType);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取订单风险评分
        /// </summary>
        public static JSONObject GetOrderRiskScore(Context ctx, long fid)
        {
            // Scores one order by fid and returns the service's JSONObject. No score is computed
            // or cached here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRiskScore(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取订单指定类型的风险评分
        /// </summary>
        public static decimal GetOrderRiskScoreByConfigType(Context ctx, long fid, string configType)
        {
            // configType has no default here, unlike GetOrderRiskConfig and UpdateRiskConfig, so
            // every call must supply it. The decimal score is returned unchanged.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRiskScoreByConfigType(ctx, fid, configType);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取订单风险大盘看板指定卡片数据
        /// </summary>
        public static JSONObject GetOrderRiskCardData(Context ctx, long fid, string cardkey)
        {
            // fid and cardkey are both forwarded unchanged, and the JSONObject is returned as is.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRiskCardData(ctx, fid, cardkey);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取订单风险大盘看板价格维度图表(取数)
        /// </summary>
        public static JSONObject GetPriceRiskDiagram(Context ctx, long fid, int orderSeq)
        {
            // orderSeq is an int forwarded with fid. It is not range-checked here, so zero or
            // negative values reach the service.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetPriceRiskDiagram(ctx, fid, orderSeq);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 初始化存储已监控的物料类对象
        /// </summary>
        public static void InitMaterialMonitorObj(Context ctx)
        {
            // A Context-only call with no return value. Nothing here records that it ran, so
            // calling it again repeats the service call.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.InitMaterialMonitorObj(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取物料市场监控大盘图表
        /// </summary>
        public static JSONObject GetMaterialMarketDiagram(Context ctx, string materialNumber)
        {
            // The material is identified by its number string, not an id. The service's JSONObject
            // is returned unchanged.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetMaterialMarketDiagram(ctx, materialNumber);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取订单风险评分指定明细风险数据
        /// </summary>
        public static JSONObject GetExternalRiskDetailData(Context ctx, long fid, string dataType)
        {
            // dataType is forwarded with fid and is not checked against any list of values here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetExternalRiskDetailData(ctx, fid, dataType);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 启用单据并发操作控制
        /// </summary>
        public static void SetOrderiskNetworkCtrl(Context ctx, NetWorkCtrlMonitorInfo netCtrlMonitorObj)
        {
            // This class keeps no record of what was set, so a later GetOrderRiskNetworkCtrl or
            // ClearOrderRiskNetworkCtrl call depends on the caller supplying the netCtrlId.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.SetOrderiskNetworkCtrl(ctx, netCtrlMonitorObj);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取订单风险评分使用的全局网控
        /// </summary>
        public static DynamicObject GetOrderRiskNetworkCtrl(Context ctx, string netCtrlId)
        {
            // Returns a single DynamicObject rather than a collection, and it is not null-checked
            // here before being returned.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRiskNetworkCtrl(ctx, netCtrlId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 清除订单风险评分使用的全局网控
        /// </summary>
        public static void ClearOrderRiskNetworkCtrl(Context ctx, string netCtrlId)
        {
            // Clearing is a separate service call from setting, each with its own acquire and
            // close, so any pairing of a set with a clear is up to the caller.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.ClearOrderRiskNetworkCtrl(ctx, netCtrlId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 采购订单风险服务计算指定许可证面板数据
        /// </summary>
        public static JSONObject GetOrderRiskLicenseInfo(Context ctx, string pageId, bool hasLicense)
        {
            // pageId and hasLicense are forwarded unchanged. The license flag comes from the
            // caller and is not looked up here.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRiskLicenseInfo(ctx, pageId, hasLicense);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取订单风险评分已使用次数
        /// </summary>
        public static JSONObject GetBusinessInfoUseCount(Context ctx, bool insertEncord)
        {
            // insertEncord is forwarded as given. Whatever difference the flag makes is decided by
            // the service, not by this helper.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetBusinessInfoUseCount(ctx, insertEncord);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 订单关联其他单据的价格相关信息
        /// </summary>
        public static DynamicObjectCollection GetOrderRelateBillPriceInfo(Context ctx, List<long> poEntryIds)
        {
            // Returns related price rows whose elements are DynamicObject, the element type
            // UpdateRelateBillPrice2 and UpdateRelateBillPrice3 accept, though those take a
            // List<DynamicObject>, so the collection must be turned into a List first.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetOrderRelateBillPriceInfo(ctx, poEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 更新关联业务价格及相关金额
        /// </summary>
        public static List<string> UpdateRelateBillPrice2(Context ctx, List<DynamicObject> selBillPriceInfo)
        {
            // The List<string> from the service is the only outcome returned. Unlike
            // UpdateRelateBillPrice3, there is no separate success flag.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.UpdateRelateBillPrice2(ctx, selBillPriceInfo);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 更新关联业务价格及相关金额---单据批改
        /// </summary>
        public static List<string> UpdateRelateBillPrice3(Context ctx, List<DynamicObject> selBillPriceInfo, out bool updateSuccess)
        {
            // Gives two results: the List<string> return value and updateSuccess through out. The
            // flag is assigned by the service's out argument and means something only when the
            // method returns normally.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.UpdateRelateBillPrice3(ctx, selBillPriceInfo, out updateSuccess);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 更新采购订单同步价格变更标志
        /// </summary>
        public static int UpdatePOX_SynPriceFlag(Context ctx, List<long> POXIds)
        {
            // Returns the service's int for the given order ids. The List<long> is forwarded even
            // when it is empty.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.UpdatePOX_SynPriceFlag(ctx, POXIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 是否存在未审核完成的采购订单退货单
        /// </summary>
        public static bool CheckPOHasNotAuditReturn(Context ctx, List<long> POIds)
        {
            // Returns one bool for the whole list of order ids, so the caller cannot tell from
            // this helper which id led to a true result.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.CheckPOHasNotAuditReturn(ctx, POIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 通过委外订单里的申请单ID找委外BOM物料清单内码
        /// </summary>
        public static long GetPPBOMPKeyBySUBEntryID(Context ctx, long lSubReqEntryId)
        {
            // Takes one request entry id and returns one long.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                // The service method is spelled GetPPBOMPKeyBySubEntryID, with Sub in mixed case,
                // while this helper uses SUB, so a search for one spelling finds only one side.
                return purchaseNewService.GetPPBOMPKeyBySubEntryID(ctx, lSubReqEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 更新委外订单用料累计领料数量-原料
        /// </summary>

        public static Dictionary<long, decimal> UpdateSubPickQty(Context ctx, List<long> pooEntryIds)
        {
            // The Dictionary<long, decimal> result is passed through without summing or rounding
            // its decimals. An entry id the service leaves out has no key.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.UpdateSubPickQty(ctx, pooEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 成本对象设计器：修复供应链类业务单据缺省值
        /// </summary>
        /// <param name="ctx"></param>
        public static void RepairRecSRJoinQty(Context ctx, List<long> billIds)
        {
            // Takes bill ids and returns nothing, so this helper cannot report which bills, if
            // any, were changed.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.RepairRecSRJoinQty(ctx, billIds);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 获取操作指定单据当前操作用户名
        /// </summary>
        public static string GetCurrentOperateUserName(Context ctx, string netctrlId, string billId)
        {
            // netctrlId and billId are both strings and are forwarded in that order. The user name
            // comes back unchanged.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetCurrentOperateUserName(ctx, netctrlId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// 删除当前用户的单据锁
        /// </summary>
        public static void DeleteCurrentUserOpBillNetctrl(Context ctx, string netctrlId, string billId)
        {
            // Takes the same netctrlId and billId pair as GetCurrentOperateUserName. The two are
            // separate service calls, and nothing in this class stops the state from changing
            // between them.
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                purchaseNewService.DeleteCurrentUserOpBillNetctrl(ctx, netctrlId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }

        /// <summary>
        /// Returns the address string the service produces for one contact id. As with every helper
        /// here, the service is obtained and closed within this single call.
        /// </summary>
        public static string GetCommonContactAddress(Context ctx, long contactId)
        {
            IPurchaseNewService purchaseNewService = ServiceFactory.GetPurchaseNewService(ctx);
            try
            {
                return purchaseNewService.GetCommonContactAddress(ctx, contactId);
            }
            finally
            {
                ServiceFactory.CloseService(purchaseNewService);
            }
        }
    }
}
