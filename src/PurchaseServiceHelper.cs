/*
 * Gives client code static, one-call access to purchasing operations that are carried out behind
 * service contracts. Most methods ask ServiceFactory for an IPurchaseService bound to the caller's
 * Context, pass their arguments to the service method of the same name, and close the service in a
 * finally block. Each call therefore opens and releases its own service, and the class keeps no
 * state between calls. The supplier-assessment methods use IAssessmentServices from the same
 * factory, GetBomCobyData uses the MFG service from the BD contracts factory, and CheckFeature
 * calls the product verification helpers directly. A few overloads route to differently named
 * service methods or add a fixed argument.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Kingdee.BOS;
using System.Data;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ConvertElement;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.Core.SCM.SAL;
using Kingdee.K3.SCM.Core;
using Kingdee.K3.Core.SCM.PUR;
using Kingdee.BOS.JSON;
using Kingdee.K3.BD.Contracts.MFG;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Core.PUR;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 采购公共服务
    /// </summary>
    public class PurchaseServiceHelper
    {
        /// <summary>
        /// 检查是否来自编辑中的采购订单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIDList"></param>
        /// <returns></returns>
        public static bool ValidReqEntry(Context ctx, StringBuilder entryIDList)
        {
            // The service is acquired before the try, so if the factory throws there is nothing to
            // release and the finally block does not run. Once the service exists, the finally
            // below closes it whether the call returns or throws.
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The StringBuilder is passed as the same object, not as a string. This helper
                // neither reads nor changes it, so the text the caller built is what the service
                // receives. The bool is evaluated before the finally block runs, so it comes from
                // a still-open service.
                return service.ValidReqEntry(ctx, entryIDList);
            }
            finally
            {
                // Runs on both normal return and exception, so the service is released even when
                // ValidReqEntry throws; the exception then continues to the caller.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the entry id builder and the chosen supplier object to the service's
        /// UpdateEntrySupplier and returns its bool. It follows the same open, call, close pattern
        /// as the methods around it, so nothing is held between calls.
        /// </summary>
        public static bool UpdateEntrySupplier(Context ctx, StringBuilder entryIdList, DynamicObject selectedSupplier)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Neither argument is inspected here. The entry id builder and the supplier
                // DynamicObject reach the service exactly as received, and the service's result
                // comes back unchanged.
                return service.UpdateEntrySupplier(ctx, entryIdList, selectedSupplier);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新需求跟踪号MRP关闭状态(参数为EntryIdStr集合)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="requisitionId"></param>
        /// <param name="entryIDList">字符串格式(如：1002,1003)</param>
        /// <param name="mrpCloseStatus"></param>
        /// <param name="autoBillClose"></param>
        /// <returns></returns>
        public static bool UpdateMRPClose(Context ctx, long requisitionId, StringBuilder entryIDList, string mrpCloseStatus, bool autoBillClose)
        {
            // Same open, call, close pattern as ValidReqEntry. requisitionId, the status string
            // and the autoBillClose flag are passed in the order the service method declares them,
            // with the entry ids between the bill id and the status.
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // As the parameter's doc says, the entry ids are a comma-separated string
                // such as 1002,1003. They are forwarded without checking.
                return service.UpdateMRPClose(ctx, requisitionId, entryIDList, mrpCloseStatus, autoBillClose);
            }
            finally
            {
                // Closing in finally keeps the service from staying open when the update fails
                // part way. Any exception still reaches the caller after this line runs.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 采购申请(订单)审核后更新合格数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryId"></param>
        /// <param name="approveQty"></param>
        public static void UpdateReqApprovleQty(Context ctx, long entryId, decimal approveQty)
        {
            // The method returns nothing, so from this helper a failed update shows up only as an
            // exception from the service. That exception passes through after the finally block
            // has closed the service.
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // entryId is one entry's id and approveQty a decimal; both go through without
                // range checks, so a zero or negative quantity reaches the service as given.
                service.UpdateReqApprovleQty(ctx, entryId, approveQty);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断单据是否需要更新MRP关闭状态
        /// 只有当所有明细行都触发了全部执行时，才进行采购申请单/订单的MRP关闭
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="requisitionId">采购申请单/订单内码</param>
        /// <returns></returns>
        public static bool CheckBillMrpCloseStatus(Context ctx, long requisitionId)
        {
            // This method takes a single bill id and returns a bool.
            // GetBillMrpCloseStatusDataTable below takes its bill ids as a StringBuilder and
            // returns a DataTable.
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The summary says MRP close applies only when every entry line is fully
                // executed. That rule lives in the service, not here.
                return service.CheckBillMrpCloseStatus(ctx, requisitionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采购申请单/订单的关闭状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sbRequisitionId"></param>
        /// <returns></returns>
        public static DataTable GetBillMrpCloseStatusDataTable(Context ctx, StringBuilder sbRequisitionId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Returns the DataTable object the service produced. The helper does not copy or
                // read it, and the close in finally happens after the return value has been
                // captured.
                return service.GetBillMrpCloseStatusDataTable(ctx, sbRequisitionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断价目表是否被引用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pricelistId"></param>
        /// <returns></returns>
        public static bool IsPriceListUse(Context ctx, long pricelistId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // pricelistId is a single long id, and the bool from the service is returned
                // untouched.
                return service.IsPriceListUse(ctx, pricelistId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 单据编号转成单据内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNo"></param>
        /// <returns></returns>
        public static long GetPurchaseOrderFIdByBillNo(Context ctx, string billNo)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // billNo is passed as text and a long id comes back. What is returned for a number
                // that matches no bill is decided by the service, not by this helper.
                return service.GetPurchaseOrderFIdByBillNo(ctx, billNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新采购变更单传值表和采购订单变更单(采购变更参考价的性能优化)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="changeObj"></param>
        /// <param name="poObj"></param>
        public static void UpdatePOChangeAndAudit(Context ctx, DynamicObject[] changeObj, DynamicObject[] poObj)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Both arrays go to the service in one call, change objects first and purchase
                // order objects second, as the service signature declares. Both are
                // DynamicObject[], so swapping them would still compile; the caller must keep the
                // order.
                service.UpdatePOChangeAndAudit(ctx, changeObj, poObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取需求表RowNum
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static int GetPURReqEntryEntryRowNum(Context ctx, long fid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Returns the service's int for the given fid as is; this helper adds no caching,
                // so each call reaches the service again.
                return service.GetPURReqEntryEntryRowNum(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Sends the order key strings to the service's GetRecievePKByOrderPK and returns the
        /// JSONArray it builds. A service is opened and closed around the single call as in the
        /// other wrappers.
        /// </summary>
        public static JSONArray GetRecievePKByOrderPK(Context ctx, string[] sPOOrderPK)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The string array is handed over as the same array object, and the JSONArray is
                // returned without being read here.
                return service.GetRecievePKByOrderPK(ctx, sPOOrderPK);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断单据处已作废或关闭的单据是否已经关联了其他单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static bool BillIsAssociated(Context ctx, List<long> fid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // fid here is a List<long>, unlike the single long used by GetBillStatus below.
                // The list reference is passed unchanged.
                return service.BillIsAssociated(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据ID查询单据状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static string GetBillStatus(Context ctx, long fid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The status comes back as a string whose values are defined by the service; this
                // helper does not map or check them.
                return service.GetBillStatus(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取网控号码
        /// </summary>
        /// <returns></returns>
        public static List<string> GetNetworkCtrl(Context ctx, List<string> billIds, string netCtrlId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // billIds and netCtrlId go straight through, and the returned list is the one the
                // service built.
                return service.GetNetworkCtrl(ctx, billIds, netCtrlId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 合并或拆分领料清单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rule"></param>
        /// <param name="bsInfo"></param>
        /// <param name="selectRows"></param>
        /// <param name="OpType"></param>
        /// <param name="tableName"></param>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        public static PurReqMergeOrSplitResult MergeOrSplitBill(Context ctx, ConvertRuleElement rule, BusinessInfo bsInfo, ListSelectedRowCollection selectRows, string OpType, string tableName = "", string primaryKey = "", string documentStatus = "")
        {
            // tableName, primaryKey and documentStatus default to empty strings. Each value,
            // whether defaulted or supplied, is passed to the service method that takes eight
            // parameters.
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // This overload also passes documentStatus. A call that leaves out only that
                // argument goes to the shorter overload below; one that leaves out more is ambiguous.
                return service.MergeOrSplitBill(ctx, rule, bsInfo, selectRows, OpType, tableName, primaryKey, documentStatus);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 合并或拆分领料清单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rule"></param>
        /// <param name="bsInfo"></param>
        /// <param name="selectRows"></param>
        /// <param name="OpType"></param>
        /// <param name="tableName"></param>
        /// <param name="primaryKey"></param>
        /// <returns></returns>
        public static PurReqMergeOrSplitResult MergeOrSplitBill(Context ctx, ConvertRuleElement rule, BusinessInfo bsInfo, ListSelectedRowCollection selectRows, string OpType, string tableName = "", string primaryKey = "")
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Passes tableName and primaryKey but no document status, so the seven-parameter
                // service method runs. Example: a call that supplies all seven arguments binds
                // here without using any defaults; adding an eighth string selects the overload
                // above.
                return service.MergeOrSplitBill(ctx, rule, bsInfo, selectRows, OpType, tableName, primaryKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取供应商物料的历史最高价和历史最低价
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="PurchaseOrgId">采购组织</param> 
        /// <param name="MaterialId">物料ID</param>
        /// <returns></returns>
        public static decimal[] GetMaterialHighestAndLowestPrice(Context ctx,
            long PurchaseOrgId, long MaterialId, bool isIncludedTax)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The decimal array comes straight from the service. This helper does not inspect
                // its length or order, and isIncludedTax is passed last, as the service call
                // declares.
                return service.GetMaterialHighestAndLowestPrice(ctx, PurchaseOrgId, MaterialId, isIncludedTax);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断供应商是否设置默认税率
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="suppplierId"></param>
        /// <returns></returns>
        public static bool IsTaxrule(Context ctx, long suppplierId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // suppplierId is passed under its own spelling; only a bool comes back from the
                // service.
                return service.IsTaxrule(ctx, suppplierId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// //开设基础资料 则获取基础资料的税率 再取物料上的税率
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static string SetTaxRate(Context ctx)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Takes no id or document, only the context, and returns the service's string
                // unchanged.
                return service.SetTaxRate(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取历史价格表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dataSource">数据来源，001.采购价目表，002.采购订单</param>
        /// <param name="dateFrom">起始日期</param>
        /// <param name="dateTo">结束日期</param>
        /// <param name="materialIds">物料内码字符串（以“逗号”分隔）</param>
        /// <param name="purOrgId">采购组织内码</param>
        /// <param name="settleCurrId">记价币别内码</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetHistoryPrice(Context ctx,
            string dataSource, DateTime dateFrom, DateTime dateTo,
            string materialIds, long purOrgId, long settleCurrId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The seven values are passed in declaration order. dateFrom and dateTo are not
                // compared here, so a reversed range reaches the service as given, and materialIds
                // is not split or parsed.
                return service.GetHistoryPrice(ctx, dataSource,
                    dateFrom, dateTo, materialIds, purOrgId, settleCurrId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 将报价依据保存在上下文链接中
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryBasis"></param>
        public static void SetQueryBasis(Context ctx, string queryBasis, long purOrgId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The query basis string and the organization id are handed to the service and
                // nothing is read back. GetHistoryPriceQueryBasis below takes the same ctx and
                // purOrgId and returns a string.
                service.SetQueryBasis(ctx, queryBasis, purOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取已保存的历史价格表查询时使用的报价依据
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static string GetHistoryPriceQueryBasis(Context ctx, long purOrgId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // This class keeps no field, so any value stored by SetQueryBasis is not held here
                // between the two calls; each call asks the factory for a service again.
                return service.GetHistoryPriceQueryBasis(ctx, purOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取历史价格单据状态枚举
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetHistoryPriceEnum(Context ctx)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Only the context is needed; the collection returned by the service is handed
                // back as is.
                return service.GetHistoryPriceEnum(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM联副产品数据
        /// </summary>
        /// <param name="ctx">上下文</param> 
        /// <param name="lstBomId">BOM内码集合</param> 
        public static List<DynamicObject> GetBomCobyData(Context ctx, List<long> lstBomId)
        {
            // Uses the BD contracts factory and the MFG interface instead of the purchase service.
            // The factory is written out in full because the unqualified ServiceFactory used
            // elsewhere in this file is not the one in Kingdee.K3.BD.Contracts.
            IMFGServiceForSCM service = Kingdee.K3.BD.Contracts.ServiceFactory.GetMFGServiceForSCM(ctx);
            try
            {
                // The list of BOM ids is passed as the same list object, and the
                // List<DynamicObject> comes back unchanged.
                return service.GetBomCobyData(ctx, lstBomId);
            }
            finally
            {
                // From inside this namespace K3.BD.Contracts resolves to Kingdee.K3.BD.Contracts,
                // so the service is released by the same factory class that created it.
                K3.BD.Contracts.ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取应付付款计划表中剩余未付的应付金额(考虑退款的情况)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="apentryId"></param>
        /// <returns></returns>
        public static decimal GetActualRemainAPAmount(Context ctx, long apentryId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // apentryId is a single entry id; the decimal is returned without rounding or
                // adjustment here.
                return service.GetActualRemainAPAmount(ctx, apentryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据采购单内码获取付款单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPayBillList(Context ctx, long billId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // billId is a single long, and the collection from the service is returned without
                // filtering.
                return service.GetPayBillList(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据采购单ID、供应商ID、币别ID获取收付款数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orderId"></param>
        /// <param name="supplierId"></param>
        /// <param name="currencyId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPayBillData(Context ctx, long orderId, long[] supplierId, long currencyId, long purchaseOrgId, List<long> settleOrgIdList)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // supplierId is an array while orderId, currencyId and purchaseOrgId are single
                // values, and settleOrgIdList is passed as the same list object. The six arguments
                // keep the service's order.
                return service.GetPayBillData(ctx, orderId, supplierId, currencyId, purchaseOrgId, settleOrgIdList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新采购订单中的实付金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orderId"></param>
        /// <param name="installmentId"></param>
        /// <param name="payBillInfos"></param>
        public static void UpdatePOOrderActualPay(Context ctx, long orderId, long installmentId, List<PayBillInfo> payBillInfos)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // orderId, installmentId and the PayBillInfo list go to the service together.
                // Nothing is returned, so completion is signalled only by returning without an
                // exception.
                service.UpdatePOOrderActualPay(ctx, orderId, installmentId, payBillInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供应商物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<long> GetSupplierMaterialInfo(Context ctx, string fentryIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // fentryIds is a single string, not a list; the helper passes it on without
                // parsing it.
                return service.GetSupplierMaterialInfo(ctx, fentryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据参数、采购组织判断采购组织是否选择了货源清单
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<PurOrgArgs> PurOrgInHYQD(Context ctx, List<PurOrgArgs> list)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // A list of PurOrgArgs goes in and a list of the same type comes back; whether it
                // is the same list object is decided by the service.
                return service.PurOrgInHYQD(ctx, list);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Fetches one DynamicObject from the service's GetLatestHYTJInfo using only the context.
        /// DeleteHYTJInfo below likewise needs only the context.
        /// </summary>
        public static DynamicObject GetLatestHYTJInfo(Context ctx)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                return service.GetLatestHYTJInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Calls the service's DeleteHYTJInfo with only the context and returns nothing. The
        /// service is closed in finally even when the delete throws.
        /// </summary>
        public static void DeleteHYTJInfo(Context ctx)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                service.DeleteHYTJInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新计算
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <param name="statisticsType"></param>
        public static void UpdatePurCatalog(Context ctx, List<OrgInfo> orgList, string statisticsType, bool isCreateHYQD, DateTime exeDatetime)
        {
            // This five-argument overload calls the service's UpdatePurCatalog. Example:
            // UpdatePurCatalog(ctx, orgs, type, true, now) binds here, while adding a sixth bool
            // argument binds to the overload below, which calls a different service method.
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                service.UpdatePurCatalog(ctx, orgList, statisticsType, isCreateHYQD, exeDatetime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新计算
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <param name="statisticsType"></param>
        public static void UpdatePurCatalog(Context ctx, List<OrgInfo> orgList, string statisticsType, bool isCreateHYQD, DateTime exeDatetime, bool WlhyControl)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Calls UpdatePurCatalogExt with ctx, orgList, statisticsType, isCreateHYQD and
                // exeDatetime, so choosing this overload over the five-argument one changes which
                // service method runs.
                service.UpdatePurCatalogExt(ctx, orgList, statisticsType, isCreateHYQD, exeDatetime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取采购订单参考价
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="changeObj"></param>
        /// <param name="updateBillObj"></param>
        /// <param name="fromId"></param>
        public static void TakeReferencePrice(Context ctx, DynamicObject[] changeObj, DynamicObject[] updateBillObj, string fromId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // fromId is a string passed last. changeObj and updateBillObj are both
                // DynamicObject[], so as with UpdatePOChangeAndAudit the caller must keep their
                // order.
                service.TakeReferencePrice(ctx, changeObj, updateBillObj, fromId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认结算组织
        /// </summary>
        /// <param name="ctx">上线文</param> 
        /// <param name="orgid">组织</param> 
        /// <returns>默认结算组织</returns>
        public static long GetDefaultSettleOrg(Context ctx, long orgid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // orgid is a single organization id, and the long returned by the service is
                // handed back as is.
                return service.GetDefaultSettleOrg(ctx, orgid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新价目表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updateBillObj"></param>
        public static bool UpdatePriceList(Context ctx, DynamicObject[] updateBillObj)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Example: UpdatePriceList(ctx, objs) runs the two-argument service method here,
                // while UpdatePriceList(ctx, objs, ids) binds to the overload below and runs the
                // three-argument one.
                return service.UpdatePriceList(ctx, updateBillObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新价目表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updateBillObj"></param>
        public static bool UpdatePriceList(Context ctx, DynamicObject[] updateBillObj, List<long> priceLstEntryIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Adds the list of price list entry ids as a third argument; the list object is
                // passed unchanged and the service's bool returned.
                return service.UpdatePriceList(ctx, updateBillObj, priceLstEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新折扣表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updateBillObj"></param>
        public static bool UpdateDiscountList(Context ctx, DynamicObject[] updateBillObj)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Takes the same DynamicObject[] shape as UpdatePriceList but calls the service's
                // UpdateDiscountList.
                return service.UpdateDiscountList(ctx, updateBillObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量更新采购申请单/订单的计划跟踪号项目物料(强制请求)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tableName"></param>
        /// <param name="pkIds"></param>
        /// <param name="entryIds"></param>
        /// <param name="confirmType"></param> 
        public static void UpdatePlanConfirm(Context ctx, string tableName, string pkIds,
            string entryIds, string confirmType)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The table name, ids, entry ids and confirm type are all strings here. The helper
                // does not split or check them, so their format must be what the service expects.
                service.UpdatePlanConfirm(ctx, tableName, pkIds, entryIds, confirmType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据采购组织获取采购目录记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orglist"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurCatalogByPurOrg(Context ctx, List<long> orglist)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // orglist is passed as the same List<long>, and the collection comes back without
                // change.
                return service.GetPurCatalogByPurOrg(ctx, orglist);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询库存增加采购订单完成入库获取订单数据
        /// </summary> 
        /// <param name="orgList"></param>
        /// <param name="statisticsType"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurOrderDataByPurOrgId(Context ctx, List<long> orgList, string statisticsType)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // This three-argument overload calls the service's GetPurOrderDataByPurOrgId.
                return service.GetPurOrderDataByPurOrgId(ctx, orgList, statisticsType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询库存增加采购订单完成入库获取订单数据
        /// </summary> 
        /// <param name="orgList"></param>
        /// <param name="statisticsType"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurOrderDataByPurOrgId(Context ctx, List<long> orgList, string statisticsType, bool WlhyControl)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Calls GetPurOrderDataByPurOrgIdExt. Example: GetPurOrderDataByPurOrgId(ctx,
                // orgs, type) runs the plain service method above, while adding a fourth bool
                // argument selects this overload and the Ext service method.
                return service.GetPurOrderDataByPurOrgIdExt(ctx, orgList, statisticsType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取可推报价单的采购申请单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="quotaOrderInfo"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSummaryRequisitionData(Context ctx, QuotaOrderInfo quotaOrderInfo)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // quotaOrderInfo is one argument object passed through; the collection returned is
                // the service's own.
                return service.GetSummaryRequisitionData(ctx, quotaOrderInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Sends the dictionary of request data, keyed by string, and the supplier id list to the
        /// service's FinalPushOrders and returns its bool, with the usual open, call, close around
        /// it.
        /// </summary>
        public static bool FinalPushOrders(Context ctx
            , Dictionary<string, PurQuotaReqDataInfo> dicPurQuotaReqData
            , List<long> lstSupplierIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Both collections are passed as the same objects; this helper does not look up
                // keys or check for empty lists before the call.
                return service.FinalPushOrders(ctx, dicPurQuotaReqData, lstSupplierIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the material id list and the purchase organization id to the service's
        /// GetPurchasePriceList and returns its collection. Here the list comes before the
        /// organization, while GetPriceCategoryList below takes the organization first.
        /// </summary>
        public static DynamicObjectCollection GetPurchasePriceList(Context ctx, List<long> lstMaterialIds, long purchaseOrgId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                return service.GetPurchasePriceList(ctx, lstMaterialIds, purchaseOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料价格种类信息
        /// </summary>
        /// <param name="lstMaterialIds">物料内码</param>
        /// <param name="purchaseOrgId">采购组织内码</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPriceCategoryList(Context ctx, long purchaseOrgId, List<long> lstMaterialIds, List<long> lstCurrencyId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // purchaseOrgId comes second, then the material list and the currency list. Both
                // lists are List<long>, so swapping them would still compile; the order must
                // follow the service signature.
                return service.GetPriceCategoryList(ctx, purchaseOrgId, lstMaterialIds, lstCurrencyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取收付款条件
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="payRecCondtionId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetpayRecCondtion(Context ctx, long payRecCondtionId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // payRecCondtionId is a single long id, passed under its own spelling.
                return service.GetpayRecCondtion(ctx, payRecCondtionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 拆包/启用供应商协同价目表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstFids"></param>
        public static bool UpdateSupplierPricelist(Context ctx, string[] lstFids)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The string array is passed as is and the service's bool returned.
                return service.UpdateSupplierPricelist(ctx, lstFids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 拆包/启用供应商协同折扣表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstFids"></param>
        public static bool UpdateSupplierDicountlist(Context ctx, string[] lstFids)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same shape as UpdateSupplierPricelist but calls the service's
                // UpdateSupplierDicountlist.
                return service.UpdateSupplierDicountlist(ctx, lstFids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采购收料单的信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sqlArgs"></param>
        /// <param name="whereFilter"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetInstockCollection(Context ctx, List<Dictionary<string, long>> sqlArgs, string whereFilter, bool isMapLot)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // sqlArgs is a list of string-to-long dictionaries, whereFilter is a string and
                // isMapLot a flag; all are passed without inspection.
                return service.GetInstockCollection(ctx, sqlArgs, whereFilter, isMapLot);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过采购订单查询采购订单列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sqlArgs"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurOrderDyObjectCollection(Context ctx, List<Dictionary<string, long>> sqlArgs)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // This overload has no filter string. Example: GetPurOrderDyObjectCollection(ctx,
                // args) runs the two-argument service method, while adding a string runs the
                // three-argument one below.
                return service.GetPurOrderDyObjectCollection(ctx, sqlArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过采购订单查询采购订单列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sqlArgs"></param>
        /// <param name="whereFilter"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurOrderDyObjectCollection(Context ctx, List<Dictionary<string, long>> sqlArgs, string whereFilter)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // whereFilter is passed as text exactly as the caller built it.
                return service.GetPurOrderDyObjectCollection(ctx, sqlArgs, whereFilter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采购收料单转生产订单源单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sqlArgs"></param>
        /// <param name="whereFilter">采购订单关闭状态条件</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurOrderListWithInstockEntrys(Context ctx, List<Dictionary<string, long>> sqlArgs, string whereFilter)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The same dictionary list shape as GetPurOrderDyObjectCollection, with the filter
                // string passed through unchanged.
                return service.GetPurOrderListWithInstockEntrys(ctx, sqlArgs, whereFilter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 收料通知单关联批号信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orderEntrys"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReferLotWithOrderEntrys(Context ctx, long[] orderEntrys)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // orderEntrys is a long array passed as the same array object.
                return service.GetReferLotWithOrderEntrys(ctx, orderEntrys);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取价目表源单信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sqlArgs"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPriceList(Context ctx, List<Dictionary<string, long>> sqlArgs)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Takes only the dictionary list and returns the service's collection as is.
                return service.GetPriceList(ctx, sqlArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新采购申请/订单关联数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        public static void UpdateConsumeBill(Context ctx, List<Dictionary<string, object>> args)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Each dictionary maps string keys to object values; the helper neither reads nor
                // checks them and returns nothing.
                service.UpdateConsumeBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新采购申请/订单上下游关联数量和金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        public static void UpdatePurOrderBill(Context ctx, List<Dictionary<string, object>> args)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same argument shape as UpdateConsumeBill but calls the service's
                // UpdatePurOrderBill.
                service.UpdatePurOrderBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 采购申请/采购订单改单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        /// <param name="updateTable"></param>
        public static void UpdateConsumeQty(Context ctx, List<Dictionary<string, object>> args, string updateTable)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // updateTable is a string passed last, after the dictionary list, and nothing is
                // returned.
                service.UpdateConsumeQty(ctx, args, updateTable);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取辅单位表VMI物料消耗单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="localeId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMulAssistantForVmiMaterialConsumeBill(Context ctx, int localeId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // localeId is an int, passed through as is.
                return service.GetMulAssistantForVmiMaterialConsumeBill(ctx, localeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 获取唯一物料ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="mainOrgId"></param>
        /// <param name="materialId"></param>
        /// <returns></returns>
        public static DynamicObject GetMaterialId(Context ctx, long mainOrgId, long materialId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // mainOrgId and materialId are passed in that order and a single DynamicObject
                // comes back.
                return service.GetMaterialId(ctx, mainOrgId, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #region 导入服务

        /// <summary>
        /// 获取供应商MasterID信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="purchaseOrgId">采购组织主键</param>
        /// <param name="supplierIdLongList">供应商主键</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSupplierMastIdList(Context ctx,
            long purchaseOrgId, long[] supplierIdLongList)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Overloads are chosen by array type. Example: GetSupplierMastIdList(ctx, org, new
                // long[] { 5 }) binds here, while a string[] argument binds to the overload below.
                return service.GetSupplierMastIdList(ctx, purchaseOrgId, supplierIdLongList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供应商MasterID信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="purchaseOrgId">采购组织主键</param>
        /// <param name="args">供应商主键</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSupplierMastIdList(Context ctx,
            long purchaseOrgId, string[] args)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The string array is passed as is; no conversion to long is done here.
                return service.GetSupplierMastIdList(ctx, purchaseOrgId, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料MasterID信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="purchaseOrgId">采购组织主键</param>
        /// <param name="args">物料主键</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMaterialMastIdList(Context ctx,
            long purchaseOrgId, string[] args)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same shape as the string[] supplier overload, but calls the service's
                // GetMaterialMastIdList.
                return service.GetMaterialMastIdList(ctx, purchaseOrgId, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料采购价格信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purchaseOrgId"></param>
        /// <param name="lstMaterialIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMtrlPurPriceIdList(Context ctx, long purchaseOrgId,
            long[] lstMaterialIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // lstMaterialIds here is a long[] rather than a list; it goes to the service as
                // the same array.
                return service.GetMtrlPurPriceIdList(ctx, purchaseOrgId, lstMaterialIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion 导入服务

        #region 物料寻源服务
        /// <summary>
        /// 获取未生效的采购价目表信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="PriceListIds">价目表内码集合</param>
        /// <param name="lstMatIds">物料内码集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUnEffectitvePATList(Context ctx, List<long> PriceListIds, List<long> lstMatIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Both id lists are List<long>, price list ids first and material ids second, as
                // the service signature declares.
                return service.GetUnEffectitvePATList(ctx, PriceListIds, lstMatIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取调拨直运订单关联的物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dateTimes"></param>
        /// <param name="proConditions"></param>
        /// <returns></returns>
        public static string GetTransferDirectRelatedToOrderIdList(Context ctx, DateTime[] dateTimes, string[] proConditions)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The DateTime and string arrays are passed as given; their lengths are not
                // checked here, and the result is a string.
                return service.GetTransferDirectRelatedToOrderIdList(ctx, dateTimes, proConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外订单关联的投料单物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dateTimes"></param>
        /// <param name="proConditions"></param>
        /// <returns></returns>
        public static string GetSubFeedMtrlIdList(Context ctx, DateTime[] dateTimes, string[] proConditions)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same argument shape and string result as GetTransferDirectRelatedToOrderIdList,
                // but calls a different service method.
                return service.GetSubFeedMtrlIdList(ctx, dateTimes, proConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// 获取委外订单关联的退料单物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dateTimes"></param>
        /// <param name="proConditions"></param>
        /// <returns></returns>
        public static string GetSubReturnMtrlIdList(Context ctx, DateTime[] dateTimes, string[] proConditions)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // dateTimes and proConditions reach the service without change.
                return service.GetSubReturnMtrlIdList(ctx, dateTimes, proConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 获取生产订单关联的投料单物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dateTimes">执行判断相关时间</param>
        /// <param name="proConditions">高级条件</param>
        /// <returns></returns>
        public static string GetPRDFeedMtrlIdList(Context ctx, DateTime[] dateTimes, string[] proConditions)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Arrays pass through unchanged; the string result is returned without parsing.
                return service.GetPRDFeedMtrlIdList(ctx, dateTimes, proConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取生产订单关联的退料单物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dateTimes"></param>
        /// <param name="proConditions"></param>
        /// <returns></returns>
        public static string GetPRDReturnMtrlIdList(Context ctx, DateTime[] dateTimes, string[] proConditions)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same pattern as GetPRDFeedMtrlIdList with the service's GetPRDReturnMtrlIdList.
                return service.GetPRDReturnMtrlIdList(ctx, dateTimes, proConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 获取生产汇报关联的入库物料
        /// </summary>
        /// <param name="dateTimes">执行判断相关时间</param>
        /// <param name="proConditions">高级条件</param>
        /// <returns></returns>
        public static string GetProReceiveIdList(Context ctx, DateTime[] dateTimes, string[] proConditions)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The time array and condition array are passed to GetProReceiveIdList in that
                // order.
                return service.GetProReceiveIdList(ctx, dateTimes, proConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取委外入库关联的物料
        /// </summary>
        /// <param name="dateTimes">执行判断相关时间</param>
        /// <param name="proConditions">高级条件</param>
        /// <returns></returns>
        public static string GetSubReceiveIdList(Context ctx, DateTime[] dateTimes, string[] proConditions)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same argument order as GetProReceiveIdList, calling the service's
                // GetSubReceiveIdList.
                return service.GetSubReceiveIdList(ctx, dateTimes, proConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据单据类型查询其是否配置上下游单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="brTypeid"></param>
        /// <returns></returns>
        public static long GetRelatedNumByBrType(Context ctx, string brTypeid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // brTypeid is a string, and a long comes back from the service unchanged.
                return service.GetRelatedNumByBrType(ctx, brTypeid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取上下游业务组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="brTypeid"></param>
        /// <returns></returns>
        public static List<long> GetRelatedOrgIdListByOrgIdAndBrType(Context ctx, string orgId,
            string brTypeid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // orgId is a string here although the result is a list of long ids; the helper
                // does not convert it.
                return service.GetRelatedOrgIdListByOrgIdAndBrType(ctx, orgId, brTypeid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认上下游业务组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="brTypeid"></param>
        /// <returns></returns>
        public static List<long> GetDefaultRelatedOrgIdListByOrgIdAndBrType(Context ctx, string orgId,
        string brTypeid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same arguments as the method above, calling the service's
                // GetDefaultRelatedOrgIdListByOrgIdAndBrType.
                return service.GetDefaultRelatedOrgIdListByOrgIdAndBrType(ctx, orgId, brTypeid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断单据是否设置过上下游单据关系
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="brTypeid"></param>
        /// <returns></returns>
        public static bool HasSetRelateBRType(Context ctx, string brTypeid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Takes only the type id string and returns the service's bool.
                return service.HasSetRelateBRType(ctx, brTypeid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion 物料寻源服务

        #region 行业特殊功能 拆包功能必须指定某个特性
        /// <summary>
        /// 拆包功能必须指定某个特性
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="featureName">特性名称</param>
        /// <returns>0-试用版本，1-特性校验通过</returns>
        public static int CheckFeature(Context ctx, string featureName)
        {
            // Asks the verification factory for the product model container of this context; no
            // service is opened here, so there is nothing to close.
            var productModelContainerServiceLib = Kingdee.BOS.VerificationHelper.ProductModelContainerFactory.TryGetCurrent(ctx);
            // Demo-version check comes first, so a demo account returns 0 without the feature
            // check ever running.
            if (productModelContainerServiceLib.KDProduct.BOS.IsDemoVersion) // 试用账户默认返回
            {
                return 0;
            }

            // No try block surrounds this call, so anything the verifier throws goes straight to
            // the caller and 1 is not returned.
            Kingdee.BOS.VerificationHelper.Verifiers.FeatureVerifier.CheckFeature(ctx, featureName);
            // Reached only after the verifier call returns normally; together with the early
            // return above, the method returns either 0 or 1.
            return 1;
        }
        #endregion

        #region 协同平台需求

        /// <summary>
        /// 判断当前调用基础资料类型是否是共享
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="baseDataTypeId">基础资料类型id</param>
        /// <returns></returns>
        public static bool IsBaseDataShare(Context ctx, string baseDataTypeId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // baseDataTypeId is a string id, and the bool from the service is returned
                // unchanged.
                return service.IsBaseDataShare(ctx, baseDataTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断采购订单是否已产生业务
        /// </summary>
        /// <returns></returns>
        public static bool IsRelatePayBill(Context ctx, long orderId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // A single order id goes in and a bool comes out.
                return service.IsRelatePayBill(ctx, orderId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's list for the given order ids. Because of params,
        /// GetSupplierCorrespondOrgId(ctx, 1, 2) builds the array {1, 2}, a call with no ids passes
        /// an empty array, and an explicit null is passed as null.
        /// </summary>
        public static List<long> GetSupplierCorrespondOrgId(Context ctx, params long[] orderIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // orderIds is passed to the service as the same array object.
                return service.GetSupplierCorrespondOrgId(ctx, orderIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据转换规则自动转换生成订单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">转换参数</param>
        /// <param name="selectRows">选择的行</param>
        /// <returns></returns>
        public static DynamicObject[] AutoCreateBillByConvertRule(Context ctx, ConvertArgs args, ListSelectedRowCollection selectRows)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // args and selectRows go to the service together, and the DynamicObject array it
                // returns is handed back unchanged.
                return service.AutoCreateBillByConvertRule(ctx, args, selectRows);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采购发票价目表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMaterialIds"></param>
        /// <param name="lstCrrencyIds"></param>
        /// <param name="lstOrgIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurInvoicePriceLists(Context ctx, List<long> lstMaterialIds, List<long> lstCrrencyIds, List<long> lstOrgIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Three List<long> arguments are passed in order: materials, currencies,
                // organizations. Swapping them would still compile, so the order must follow the
                // service.
                return service.GetPurInvoicePriceLists(ctx, lstMaterialIds, lstCrrencyIds, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据采购申请单分录ID获取指定字段集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds">采购申请单分录ID</param>
        /// <returns></returns>
        public static PurReqAllocateSupplierParam GetPurReqAllocateSupplierParam(Context ctx, string entryIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // entryIds is a string, not a list; the parameter object returned is the service's
                // own.
                return service.GetPurReqAllocateSupplierParam(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据供应商ID及库存组织获取货主
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplierId"></param>
        /// <param name="stockOrgId"></param>
        /// <returns></returns>
        public static long GetOwnerID(Context ctx, long supplierId, long stockOrgId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // supplierId comes before stockOrgId, and a single long is returned.
                return service.GetOwnerID(ctx, supplierId, stockOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取销售订单汇总预测分录数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstEntryids">销售订单汇总预测分录ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSummarySalData(Context ctx, List<long> lstEntryids)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The entry id list is passed as the same list object.
                return service.GetSummarySalData(ctx, lstEntryids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取未下采购订单的BOM汇总信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstIds">BOM内码</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetBOMSummaryData(Context ctx, List<long> lstIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // lstIds goes through unchanged and the collection comes back as is.
                return service.GetBOMSummaryData(ctx, lstIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料属性为采购物料的物料ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstMaterialids"></param>
        /// <returns></returns>
        public static List<long> GetIsPurchase(Context ctx, List<long> lstMaterialids, string filter = "")
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // filter defaults to an empty string and is passed on in either case; the returned
                // List<long> is the service's.
                return service.GetIsPurchase(ctx, lstMaterialids, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取安全库存数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstEntryids">物料ID集合</param>
        /// <param name="stockId">库存ID</param>
        /// <returns></returns>
        public static Dictionary<long, decimal> GetSafeStock(Context ctx, List<long> lstEntryids, long stockId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Returns a dictionary from long keys to decimal values; stockId is a single long
                // passed last.
                return service.GetSafeStock(ctx, lstEntryids, stockId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion 协同平台需求

        #region 采购绩效管理
        /// <summary>
        /// 获取供应商物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matId"></param>
        /// <param name="supId"></param>
        /// <param name="purOrgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCatalogSupplierMaterialInfo(Context ctx, long matId, long supId, long purOrgId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Example: GetCatalogSupplierMaterialInfo(ctx, m, s, o) binds to this overload,
                // while adding a DateTime binds to the one below, which passes that date to the
                // service.
                return service.GetCatalogSupplierMaterialInfo(ctx, matId, supId, purOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取供应商物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matId"></param>
        /// <param name="supId"></param>
        /// <param name="purOrgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCatalogSupplierMaterialInfo(Context ctx, long matId, long supId, long purOrgId, DateTime dateN)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // dateN is passed last, after the three ids, to the five-argument service method.
                return service.GetCatalogSupplierMaterialInfo(ctx, matId, supId, purOrgId, dateN);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采购目录的明细信息（限额）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purchaseOrgid">采购组织内码 </param>
        /// <param name="lstMaterialIds">物料内码集合 </param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCatalogObjectDataInQuota(Context ctx, long purchaseOrgid, List<long> lstMaterialIds)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // purchaseOrgid comes before the material list, as in the service signature.
                return service.GetCatalogObjectDataInQuota(ctx, purchaseOrgid, lstMaterialIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得评分组下的所有定位等级
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billId"></param>
        /// <param name="iAssessmentGrounpId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAssementGroup(Context ctx, int billId, int iAssessmentGrounpId)
        {

            // Assessment operations use IAssessmentServices, obtained through
            // GetIAssessmentServices on the same ServiceFactory and closed through the same
            // CloseService as the purchase service.
            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // billId and iAssessmentGrounpId are ints here, not longs, and are passed as is.
                return service.GetAssementGroup(ctx, billId, iAssessmentGrounpId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回等级评定组数据集
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAssGradeGroupList(Context ctx)
        {

            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // Takes only the context and returns the service's collection.
                return service.GetAssGradeGroupList(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断结点是否有子结点
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sNodeId"></param>
        /// <returns></returns>
        public static bool IsHaveDetailGrades(Context ctx, string sNodeId)
        {
            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // sNodeId is a string id; the bool result comes straight from the assessment
                // service.
                return service.IsHaveDetailGrades(ctx, sNodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除指定ID的等级评定组
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sNodeId"></param>
        /// <returns></returns>
        public static bool DeleteGradeGroup(Context ctx, string sNodeId)
        {

            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // The bool from the assessment service's DeleteGradeGroup is returned without
                // further checks.
                return service.DeleteGradeGroup(ctx, sNodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得评分组下的所有评分指标
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAssementIndexGroup(Context ctx)
        {

            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // Takes only the context; the assessment service is closed in finally after the
                // collection is obtained.
                return service.GetAssementIndexGroup(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得当前节点是否有子节点
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="id"></param>
        /// <param name="xType"></param>
        /// <returns></returns>
        public static bool IsHaveDetail(Context ctx, string id, string xType)
        {

            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // id and xType are both strings, passed in that order.
                return service.IsHaveDetail(ctx, id, xType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除指定ID的评分指标（会递归删除所有子项）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sNodeId"></param>
        /// <returns></returns>
        public static bool DeletePURAssIndex(Context ctx, string sNodeId)
        {

            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // As the summary says, deletion is recursive over child items. IsHaveDetail
                // can be used first to see whether any children exist.
                return service.DeletePURAssIndex(ctx, sNodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询可以选择的评比指标
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPURAssIndexToSelect(Context ctx)
        {
            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // Only the context is passed; the collection is returned unchanged.
                return service.GetPURAssIndexToSelect(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 按所选指标，获取评分标准及分值
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sPurAssIndexIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetStandardAndScore(Context ctx, string sPurAssIndexIds)
        {
            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // sPurAssIndexIds is a single string and is not split here.
                return service.GetStandardAndScore(ctx, sPurAssIndexIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 采购组织，使用批量技术生成交叉表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="docPurOrgs"></param>
        /// <param name="doEntrySuppliers"></param>
        /// <param name="doPurAssmentplans"></param>
        /// <param name="doPurAssGradegroup"></param>
        /// <param name="doEntryScores"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static OperateResultCollection GenerateScoringTable(Context ctx, DynamicObjectCollection docPurOrgs, DynamicObjectCollection doEntrySuppliers,
            DynamicObject doPurAssmentplans, DynamicObject doPurAssGradegroup, DynamicObjectCollection doEntryScores, Dictionary<string, object> dic)
        {
            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // All six data arguments, plus the dictionary, are passed in declaration order;
                // the OperateResultCollection comes straight from the service.
                return service.GenerateScoringTable(ctx, docPurOrgs, doEntrySuppliers, doPurAssmentplans, doPurAssGradegroup, doEntryScores, dic);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 供应商交叉表生成计分表 --多组织评比
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="docPurOrgs"></param>
        /// <param name="doPurAssmentplans"></param>
        /// <param name="doPurAssGradegroup"></param>
        /// <param name="doEntryScores"></param>
        /// <param name="bIsMultiOrg"></param>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static OperateResultCollection GenerateScoringTables(Context ctx, DynamicObjectCollection docPurOrgs,
            DynamicObject doPurAssmentplans, DynamicObject doPurAssGradegroup, DynamicObjectCollection doEntryScores, bool bIsMultiOrg, Dictionary<string, object> dic)
        {
            IAssessmentServices service = ServiceFactory.GetIAssessmentServices(ctx);
            try
            {
                // Unlike GenerateScoringTable, there is no supplier collection and a bIsMultiOrg
                // flag is added; the arguments are passed in declaration order.
                return service.GenerateScoringTables(ctx, docPurOrgs, doPurAssmentplans, doPurAssGradegroup, doEntryScores, bIsMultiOrg, dic);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据userId获取用户信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUserById(Context ctx, List<long> userId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Back to IPurchaseService for this method; userId is a List<long> passed as the
                // same list object.
                return service.GetUserById(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据采购员Id获取UserId
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purchaserId"></param>
        /// <returns></returns>
        public static long GetUserIdByPurchaserId(Context ctx, long purchaserId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // A single purchaser id in, a single long out.
                return service.GetUserIdByPurchaserId(ctx, purchaserId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据单据编号获取指定单据的采购员ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billNo"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static long GetPurchaserIdByBillNo(Context ctx, string billNo, string tableName)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // billNo and tableName are both strings, passed in that order.
                return service.GetPurchaserIdByBillNo(ctx, billNo, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供应商映射关系
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplierList"></param>
        /// <param name="isAll"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSupplierUserMapping(Context ctx, List<long> supplierList, bool isAll)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // isAll is passed with the supplier list, and the collection is returned as is.
                return service.GetSupplierUserMapping(ctx, supplierList, isAll);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据消息设置ID获取消息设置对象
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="msgSetId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMsgSetModel(Context ctx, string msgSetId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // msgSetId is a string id; the collection is the service's own.
                return service.GetMsgSetModel(ctx, msgSetId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否发送消息提醒
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool isSendMsg(Context ctx, string id)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The method name begins with a lower-case letter, matching the service method it
                // calls.
                return service.isSendMsg(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion 采购绩效管理

        #region 采购价格分析

        /// <summary>
        /// 获取采购价格分析数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dictArgs"></param>
        /// <returns></returns>
        public static string GetPurchasePriceAnalyzeTable(Context ctx, Dictionary<string, PurchasePriceAnalyzeFilterArgs> dictArgs)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Always passes false as the third argument, so callers of this wrapper cannot set
                // that flag; GetPurHisPredictTable below takes its flags from the caller instead.
                return service.GetPurchasePriceAnalyzeTable(ctx, dictArgs, false);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 采购价格预测-获取临时表名
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dictArgs"></param>
        /// <param name="isUseAuxProp">是否开启辅助属性</param>
        /// <returns></returns>
        public static string GetPurHisPredictTable(Context ctx, Dictionary<string, PurchasePriceAnalyzeFilterArgs> dictArgs,
            bool isUseAuxProp = false, bool fromReport = false)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Both flags default to false. Example: GetPurHisPredictTable(ctx, args) sends
                // false and false, while GetPurHisPredictTable(ctx, args, true) sends true and
                // false.
                return service.GetPurHisPredictTable(ctx, dictArgs, isUseAuxProp, fromReport);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion 采购价格分析

        #region 回写采购目录供应商物料
        /// <summary>
        /// 获取供应商物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matId">物料ID</param>
        /// <param name="supId">供应商ID</param>
        /// <param name="purOrgId">采购组织ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCatalogMaterialInfoBySupMatNumber(Context ctx, string supMat, long supId, long purOrgId, long matId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // supMat is a string passed first, then supId, purOrgId and matId.
                return service.GetCatalogMaterialInfoBySupMatNumber(ctx, supMat, supId, purOrgId, matId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供应商物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matId">物料ID</param>
        /// <param name="supId">供应商ID</param>
        /// <param name="purOrgId">采购组织ID</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCatalogMaterialInfoBySupMatNumber(Context ctx, string supMat, long supId, long purOrgId, long matId, DateTime dateN)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Adds dateN as the last argument. Example: a call with five arguments binds
                // above, and one with a sixth DateTime binds here.
                return service.GetCatalogMaterialInfoBySupMatNumber(ctx, supMat, supId, purOrgId, matId, dateN);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取供应商物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matId"></param>
        /// <param name="supId"></param>
        /// <param name="purOrgId"></param>
        /// <param name="auxPropConditionDic">key:基础资料标识,value:辅助属性值</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCatalogSupplierMaterialInfoByFAuxPropID(Context ctx, long matId, long supId, long purOrgId, Dictionary<string, string> auxPropConditionDic)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // auxPropConditionDic is passed as the same dictionary object after the three ids.
                return service.GetCatalogSupplierMaterialInfoByFAuxPropID(ctx, matId, supId, purOrgId, auxPropConditionDic);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取供应商物料信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matId"></param>
        /// <param name="supId"></param>
        /// <param name="purOrgId"></param>
        /// <param name="auxPropConditionDic">key:基础资料标识,value:辅助属性值</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCatalogSupplierMaterialInfoByFAuxPropID(Context ctx, long matId, long supId, long purOrgId, Dictionary<string, string> auxPropConditionDic, DateTime dateN)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same as the overload above with dateN added last.
                return service.GetCatalogSupplierMaterialInfoByFAuxPropID(ctx, matId, supId, purOrgId, auxPropConditionDic, dateN);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据采购订单单据类型获取启用的采购目录或者价目单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purOrgId"></param>
        /// <param name="billType"></param>
        /// <param name="useCache"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetEnableCataLogSupportOrPriceTableEntitysByBillType(Context ctx, long purOrgId, string billType, bool useCache = true)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Example: (ctx, org, "a") and (ctx, org, "a", false) both bind here, because the
                // overload below has no default for its billTypeId string.
                return service.GetEnableCataLogSupportOrPriceTableEntitysByBillType(ctx, purOrgId, billType, useCache);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据采购订单单据类型获取启用的采购目录或者价目单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purOrgId"></param>
        /// <param name="billType"></param>
        /// <param name="useCache"></param>
        /// <returns></returns>
        public static List<DynamicObject> GetEnableCataLogSupportOrPriceTableEntitysByBillType(Context ctx, long purOrgId, string billType, string billTypeId, bool useCache = true)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Binds when a second string is supplied, such as (ctx, org, "a", "b"); useCache
                // still defaults to true.
                return service.GetEnableCataLogSupportOrPriceTableEntitysByBillType(ctx, purOrgId, billType, billTypeId, useCache);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否对应物料是否存在采购目录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplierId"></param>
        /// <param name="purOrgId"></param>
        /// <returns></returns>
        public static bool CheckMateriaExistPurseCatelog(Context ctx, long supplierId, long purOrgId, DateTime date)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // supplierId, purOrgId and date are passed in that order; the bool from the
                // service is returned.
                return service.CheckMateriaExistPurseCatelog(ctx, supplierId, purOrgId, date);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否对应物料是否存在价目表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplierId"></param>
        /// <param name="purOrgId"></param>
        /// <returns></returns>
        public static bool CheckMateriaExistPurchasePriceList(Context ctx, long supplierId, long purOrgId, DateTime date)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same arguments as CheckMateriaExistPurseCatelog, calling the service's
                // CheckMateriaExistPurchasePriceList.
                return service.CheckMateriaExistPurchasePriceList(ctx, supplierId, purOrgId, date);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 只有采购目录中的物料才能过滤出供应商
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dynamicObjectCollection"></param>
        /// <param name="purOrgId">采购订单采购组织</param>
        /// <param name="isCataLogSupportAuxProp">启用物料辅助属性</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSuppliersFromCateLog(Context ctx, DynamicObjectCollection dynamicObjectCollection, long purOrgId, bool isCataLogSupportAuxProp = false)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Example: (ctx, rows, org) and (ctx, rows, org, true) bind to this overload;
                // passing a DateTime as the fourth argument binds to the overload further below.
                return service.GetSuppliersFromCateLog(ctx, dynamicObjectCollection, purOrgId, isCataLogSupportAuxProp);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 只有采购价目表中的物料才能过滤出供应商
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dynamicObjectCollection"></param>
        /// <param name="purOrgId">采购订单采购组织</param>
        /// <param name="isCataLogSupportAuxProp">启用物料辅助属性</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSuppliersFromPurchsePriceList(Context ctx, DynamicObjectCollection dynamicObjectCollection, long purOrgId, bool isCataLogSupportAuxProp = false)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // Same overload pattern as GetSuppliersFromCateLog, with isCataLogSupportAuxProp
                // defaulting to false.
                return service.GetSuppliersFromPurchsePriceList(ctx, dynamicObjectCollection, purOrgId, isCataLogSupportAuxProp);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 只有采购目录中的物料才能过滤出供应商
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dynamicObjectCollection"></param>
        /// <param name="purOrgId">采购订单采购组织</param>
        /// <param name="isCataLogSupportAuxProp">启用物料辅助属性</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSuppliersFromCateLog(Context ctx, DynamicObjectCollection dynamicObjectCollection,
            long purOrgId, DateTime now, bool isCataLogSupportAuxProp = false)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // now is passed to the service before the flag, matching the service overload that
                // takes a date.
                return service.GetSuppliersFromCateLog(ctx, dynamicObjectCollection, purOrgId, now, isCataLogSupportAuxProp);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 只有采购价目表中的物料才能过滤出供应商
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dynamicObjectCollection"></param>
        /// <param name="purOrgId">采购订单采购组织</param>
        /// <param name="isCataLogSupportAuxProp">启用物料辅助属性</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSuppliersFromPurchsePriceList(Context ctx, DynamicObjectCollection dynamicObjectCollection,
            long purOrgId, DateTime now, bool isCataLogSupportAuxProp = false)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The date is passed before the optional flag, as in the catalog overload above.
                return service.GetSuppliersFromPurchsePriceList(ctx, dynamicObjectCollection, purOrgId, now, isCataLogSupportAuxProp);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion 回写采购目录供应商物料

        #region 打印物流信息
        /// <summary>
        /// 保存快递查询结果
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="entryId">行id</param>
        /// <param name="tableName">表名</param>
        /// <param name="detailOrmObj">单据实体</param>
        /// <param name="result">快递100内容</param>
        /// <param name="traceCol">物流跟踪列表</param>
        public static void PurSaveLogistics(Context ctx, string entryId, string tableName,
            string detailOrmObj, KuaiDi100Result result, List<DynamicObject> traceCol)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // entryId is a string here, and the query result object and trace list are passed
                // unchanged; nothing is returned.
                service.PurSaveLogistics(ctx, entryId, tableName, detailOrmObj, result, traceCol);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物流信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurLogisticsInfo(Context ctx, List<string> billId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // billId is a List<string>, not a list of long ids.
                return service.GetPurLogisticsInfo(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 拆分采购货源(23版功能)
        /// <summary>
        /// 根据entryid查询价目表信息（拆分采购申请货源）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPriceListByEntryId(Context ctx, List<long> lstEntryId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The entry id list goes through unchanged and the collection comes back as is.
                return service.GetPriceListByEntryId(ctx, lstEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        #region 采购业务对账单服务
        /// <summary>
        /// 获取生成对账单的来源单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="reconciliationArgs"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSourceDataForReconciliation(Context ctx, ReconciliationArgs reconciliationArgs)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // reconciliationArgs is a single argument object passed to the service.
                return service.GetSourceDataForReconciliation(ctx, reconciliationArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成应付
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GeneratePayable(Context ctx, long fid)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // A single fid goes in, and the dictionary from the service is returned without
                // being read here.
                return service.GeneratePayable(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据对账单单据编号获取对账单信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="reconciliationBillNo"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPKIdByReconciliationNo(Context ctx, string reconciliationBillNo)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The bill number string is passed as is, and the collection from the service is
                // returned unchanged.
                return service.GetPKIdByReconciliationNo(ctx, reconciliationBillNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion 采购业务对账单服务

        #region 销售价目表批量下发服务
        /// <summary>
        /// 获取销售价目表未应用的组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pkArray"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPriceListUnIssuedOrgInfo(Context ctx, string pkArray)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // pkArray is a single string, not an array type, and is passed without splitting.
                return service.GetPriceListUnIssuedOrgInfo(ctx, pkArray);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售价目表批量下发服务
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="selectUndata"></param>
        public static void PriceListBatchIssue(Context ctx, List<DynamicObject> selectUndata)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // The selected DynamicObject list is passed unchanged; nothing is returned.
                service.PriceListBatchIssue(ctx, selectUndata);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion

        /// <summary>
        /// 根据目标组织及采购员内码获取与源组织相关采购员内码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="targetPurOrgId">目标采购组织id</param>
        /// <param name="sourcePurchaserId">源采购员id</param>
        /// <returns></returns>
        public static long GetPurchaserIdBySrcId(Context ctx, long targetPurOrgId, long sourcePurchaserId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // targetPurOrgId comes before sourcePurchaserId, and a single long is returned.
                return service.GetPurchaserIdBySrcId(ctx, targetPurOrgId, sourcePurchaserId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取替代物料过滤条件
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialId">物料内码</param>
        /// <param name="orgId">采购组织内码</param>
        /// <param name="auxPropId">辅助属性内码</param>
        /// <returns></returns>
        public static string GetReplaceMaterialFilter(Context ctx, long materialId, long orgId, long auxPropId)
        {
            IPurchaseService service = ServiceFactory.GetPurchaseService(ctx);
            try
            {
                // materialId, orgId and auxPropId are passed in that order, and the filter string
                // from the service is returned unchanged.
                return service.GetReplaceMaterialFilter(ctx, materialId, orgId, auxPropId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
