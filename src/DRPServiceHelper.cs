/*
 * Gives callers static entry points into six service contracts obtained from ServiceFactory:
 * IDRPBaseService, IDRPOrderService, IDRPService, IDRPDistributeService, IDRPNeedProcessService
 * and IDRPReOrderDDService. Every method follows one pattern. It asks the factory for a service
 * bound to the given context, passes the same context and arguments straight through, and returns
 * the result unchanged. It then closes the service in a finally block. The class holds no fields,
 * so nothing is shared between calls and no call order is enforced here; any ordering between
 * calculating and reading data is the services' concern. An exception from a service call reaches
 * the caller after the service has been closed.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ConvertElement;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Resource;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.DRP;
using Kingdee.K3.SCM.DRP.BusinessEntity;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Has only static members and no state, so callers use the class name directly and concurrent
    /// calls share nothing inside it.
    /// </summary>
    public class DRPServiceHelper
    {
        /// <summary>
        /// Looks up a channel id for an organization through the base service. The long comes back
        /// exactly as the service returns it, including whatever value it uses when no channel
        /// matches.
        /// </summary>
        public static long GetChannelIdByOrgId(Context ctx, long orgId)
        {
            // The factory call sits outside the try, so CloseService is never run on an unassigned
            // reference if obtaining the service throws. Once the service is obtained, the finally
            // block always releases it.
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                // Returning from inside the try still runs the finally block before the value
                // reaches the caller, so the service is closed on both the success path and the
                // exception path.
                return _service.GetChannelIdByOrgId(ctx, orgId);
            }
            finally
            {
                // Each helper pairs exactly one GetXxxService call with one CloseService on the
                // same reference. Dropping this pairing in any method leaves that call's service
                // unclosed.
                ServiceFactory.CloseService(_service);
            }
        }
        /// <summary>
        /// Returns nothing, so the calculation's outcome is not visible from this call.
        /// CalculateOrderWithResult takes the same condition type and returns a collection instead.
        /// </summary>
        public static void CalculateOrder(Context ctx,OrderReqCondition condition)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                _service.CalculateOrder(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Hands one supply channel id and a whole list of request conditions to the order service
        /// in a single call, rather than one CalculateOrder call per condition. The returned string
        /// comes back unchanged; its content is defined by the order service.
        /// </summary>
        public static string CalculateOrder4ReOrder(Context ctx, long supplyChannelId, List<OrderReqCondition> reqConditions)
        {            
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.CalculateOrder4ReOrder(ctx, supplyChannelId, reqConditions);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Returns whatever list the order service builds for the condition. Handling of null or
        /// empty results is left to that service.
        /// </summary>
        public static List<OrderReqData> GetReqOrderData(Context ctx, OrderReqCondition condition)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetReqOrderData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Takes string ids, while GetOrderCenterDataByChannelId takes long channel ids. Both
        /// return OrderCenterData lists, the type that CreateNeedApplication, ReleaseOrder and
        /// SaveOrderCenter accept.
        /// </summary>
        public static List<OrderCenterData> GetOrderCenterData(Context ctx, string[] ids)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetOrderCenterData(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Sends the order-center rows to IDRPService rather than the order service that reads
        /// them. It returns that service's IOperationResult so the caller can inspect the outcome.
        /// </summary>
        public static IOperationResult CreateNeedApplication(Context ctx, List<OrderCenterData> datas)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {             
                return _service.CreateNeedApplication(ctx, datas);               
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }
        /// <summary>
        /// Takes no input besides the context and returns the collection from the general service
        /// as is.
        /// </summary>
        public static DynamicObjectCollection GetStructChannelCollection(Context ctx)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {
                return _service.GetStructChannelCollection(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }


        /// <summary>
        /// GetRelationByOrg and GetRelationByChannel return the same ChannelOrg type, looked up
        /// from opposite ends. This one keys on an organization id.
        /// </summary>
        public static ChannelOrg GetRelationByOrg(Context ctx, long orgId)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetRelationByOrg(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Builds bills from rows selected in a list through the general service. billTypeId is
        /// forwarded as given, and the created objects come back as an array.
        /// </summary>
        public static DynamicObject[] CreateSOByNeedApp(Context ctx, ListSelectedRowCollection selectRows, string billTypeId)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {
                return _service.CreateSOByNeedApp(ctx, selectRows, billTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// 根据其他零售客户id转换为销售渠道u8客户id
        /// </summary>
        public static long GetCustIdByOtherCustId(Context ctx,long orgId,long custId)
        {
            // orgId and custId are forwarded in that order. Both are long, so swapping them still
            // compiles but sends the ids in the wrong positions.
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetCustIdByOtherCustId(ctx, orgId, custId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Counterpart of GetRelationByOrg keyed on a channel id instead of an organization id.
        /// </summary>
        public static ChannelOrg GetRelationByChannel(Context ctx, long channelId)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetRelationByChannel(ctx, channelId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Passes the convert arguments and the selected rows together in one call. GetRule below
        /// returns a ConvertRuleElement from a source bill, target bill and rule name.
        /// </summary>
        public static DynamicObject[] AutoCreateBillByConvertRule(Context ctx, ConvertArgs args,ListSelectedRowCollection selectRows)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.AutoCreateBillByConvertRule(ctx, args, selectRows);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// The three strings are forwarded unchanged in the order source bill, target bill, rule
        /// name. They share one type, so the compiler does not catch arguments given in the wrong
        /// order.
        /// </summary>
        public static ConvertRuleElement GetRule(Context ctx, string sourceBill, string targetBill, string ruleName)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetRule(ctx, sourceBill, targetBill, ruleName);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Batch form of the order-center read: one call covers every channel id in the list, with
        /// a single service open and close.
        /// </summary>
        public static List<OrderCenterData> GetOrderCenterDataByChannelId(Context ctx, List<long> channelIds)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetOrderCenterDataByChannelId(ctx, channelIds);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Department-keyed sibling of GetChannelIdByOrgId and GetChannelIdByUserId. All three
        /// return a long channel id from the base service.
        /// </summary>
        public static long GetChannelIdByDeptId(Context ctx, long deptId)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetChannelIdByDeptId(ctx, deptId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }
        /// <summary>
        /// 根据供补货中心ID得到货补货主表相应过滤条运算条件
        /// </summary>
        public static OrderReqCondition GetOrderFitlerByCenterId(Context ctx, string id)
        {
            // The string id here matches the string ids accepted by GetOrderCenterData. The
            // returned OrderReqCondition is the type that CalculateOrder, GetReqOrderData,
            // GetReqData, GetInTransData and GetStockData take.
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetOrderFitlerByCenterId(ctx,id);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Reads stock information for a channel through the order service. GetStockInfoByChannel
        /// below takes the same channel id but asks the base service.
        /// </summary>
        public static DynamicObjectCollection GetChannelStockInfo(Context ctx, long channelId)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetChannelStockInfo(ctx, channelId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Forwards four inputs after the context: materialId, channelId, supchannelId, then
        /// srctype. The three longs can be swapped without a compile error, and Int64 is the same
        /// type as long.
        /// </summary>
        public static Int64 GetLeadTimeByChannel(Context ctx, long materialId, long channelId, long supchannelId, string srctype)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetLeadTimeByChannel(ctx,materialId,channelId,supchannelId, srctype);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Takes the same OrderCenterData list as CreateNeedApplication and SaveOrderCenter. Unlike
        /// SaveOrderCenter, it reports back through an IOperationResult.
        /// </summary>
        public static IOperationResult ReleaseOrder(Context ctx, List<OrderCenterData> datas)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {
                return _service.ReleaseOrder(ctx, datas);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }
        /// <summary>
        /// Returns no result object. A failure shows up only as an exception from the service call,
        /// raised after the finally has closed the service.
        /// </summary>
        public static void SaveOrderCenter( Context ctx, List<OrderCenterData> datas)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {
                _service.SaveOrderCenter(ctx, datas);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }


        /// <summary>
        /// The distribute-service group starts here. This method and GetDistributeNeedAppData read
        /// by a single channel id, while the lookups further down read by lists of entry ids.
        /// </summary>
        public static DynamicObjectCollection GetDistributeOrderData(Context ctx, long channelId)
        {
            IDRPDistributeService _service = ServiceFactory.GetDRPDistributeService(ctx);
            try
            {
                return _service.GetDistributeOrderData(ctx, channelId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Same shape as GetDistributeOrderData, with its own distribute-service instance per call.
        /// </summary>
        public static DynamicObjectCollection GetDistributeNeedAppData(Context ctx, long channelId)
        {
            IDRPDistributeService _service = ServiceFactory.GetDRPDistributeService(ctx);
            try
            {
                return _service.GetDistributeNeedAppData(ctx, channelId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Uses the base service, unlike the distribute and order service reads around it.
        /// </summary>
        public static DynamicObjectCollection GetStockInfoByChannel(Context ctx, long channelId)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetStockInfoByChannel(ctx, channelId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Combines an array of bill objects and a list of stock ids in one request. Both are
        /// handed over as given.
        /// </summary>
        public static DynamicObjectCollection GetInventoryInfoByMaterials(Context ctx, DynamicObject[] orders, List<long> stockIds)
        {
            IDRPDistributeService _service = ServiceFactory.GetDRPDistributeService(ctx);
            try
            {
                return _service.GetInventoryInfoByMaterials(ctx, orders, stockIds);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Accepts a DynamicObjectCollection, the same collection type the distribute reads return.
        /// It reports the outcome as an IOperationResult.
        /// </summary>
        public static IOperationResult ReleaseDistribute(Context ctx, DynamicObjectCollection datas)
        {
            IDRPDistributeService _service = ServiceFactory.GetDRPDistributeService(ctx);
            try
            {
                return _service.ReleaseDistribute(ctx, datas);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Looks up by a list of long entry ids in one call. GetNeedAppInfoByEntryId below has the
        /// same signature.
        /// </summary>
        public static DynamicObjectCollection GetOrderInfoByEntryId(Context ctx, List<long> entryIds)
        {
            IDRPDistributeService _service = ServiceFactory.GetDRPDistributeService(ctx);
            try
            {
                return _service.GetOrderInfoByEntryId(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Mirrors GetOrderInfoByEntryId on the distribute service, again with one call for the
        /// whole id list.
        /// </summary>
        public static DynamicObjectCollection GetNeedAppInfoByEntryId(Context ctx, List<long> entryIds)
        {
            IDRPDistributeService _service = ServiceFactory.GetDRPDistributeService(ctx);
            try
            {
                return _service.GetNeedAppInfoByEntryId(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }







        /// <summary>
        /// Returns an OrderReqCondition for one channel. That value can be passed straight to the
        /// condition-based reads that follow.
        /// </summary>
        public static OrderReqCondition GetCurrentLastReqCondition(Context ctx, long channelId)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetCurrentLastReqCondition(ctx, channelId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }
        
        /// <summary>
        /// GetReqData, GetInTransData and GetStockData share the signature (ctx, condition). Each
        /// opens a separate order service, so reading all three costs three open-and-close pairs.
        /// </summary>
        public static DynamicObjectCollection GetReqData(Context ctx, OrderReqCondition condition)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetReqData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Same condition in, same collection type out as GetReqData, through its own service
        /// instance.
        /// </summary>
        public static DynamicObjectCollection GetInTransData(Context ctx, OrderReqCondition condition)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetInTransData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Last of the three condition-based reads. The condition object is forwarded without
        /// inspection.
        /// </summary>
        public static DynamicObjectCollection GetStockData(Context ctx, OrderReqCondition condition)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.GetStockData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// 根据组织，匹配找对应存在该渠道的库存组织：网店独立库存时，退回当前组织；网店共享库存时，退回渠道所属的销售渠道的第一个存在该渠道的库存组织。
        /// </summary>
        public static long GetDefaultChannelStockOrgId(Context ctx,long orgId)
        {
            // The choice described in the summary above is made inside the base service. This
            // helper only forwards orgId and returns the long unchanged.
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetDefaultChannelStockOrgId(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// 用户是否是渠道销售用户
        /// </summary>
        /// <returns>渠道Id 1：非渠道销售用户；大于1：渠道销售用户</returns>
        public static long GetChannelIdByUserId(Context ctx, long userId)
        {
            // The sentinel described in the summary is produced by the service and returned
            // untouched, so callers can compare against it directly.
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetChannelIdByUserId(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// 通过其他组织下的供应商，获取自己组织下的供应商信息
        /// </summary>
        public static DynamicObject GetSupplierInfoByOrg(Context ctx, long orgId, long supOrgId)
        {
            // orgId and supOrgId are both long and are forwarded in that order.
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetSupplierInfoByOrg(ctx,orgId,supOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Material ids travel as strings here, not longs, and the collection comes straight from
        /// the base service.
        /// </summary>
        public static DynamicObjectCollection GetDRPMaterialExtendByMaterialIds(Context ctx, string[] materialIds)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetDRPMaterialExtendByMaterialIds(ctx,materialIds);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Deletion driven by selected list rows. Like the other void helpers, it signals failure
        /// only by exception.
        /// </summary>
        public static void DeleteChannelNetwork(Context ctx, ListSelectedRowCollection selectRows)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {
                _service.DeleteChannelNetwork(ctx, selectRows);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Batch call over an array of organization objects. The string array result is passed
        /// through unchanged.
        /// </summary>
        public static string[] batchGenerateChannelBySaleOrg(Context ctx, DynamicObject[] saleOrgs)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.batchGenerateChannelBySaleOrg(ctx, saleOrgs);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Forwards the dictionary's string keys and values as one batch. The returned string array
        /// comes straight from the base service.
        /// </summary>
        public static string[] batchSaveChannelParentField(Context ctx, Dictionary<string, string> id2parentidDic)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.batchSaveChannelParentField(ctx, id2parentidDic);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Takes one request channel id and returns a single long from the base service.
        /// </summary>
        public static long GetDefaultSupplyChannelIdOfRequestChannel(Context ctx, long requestChannelId)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetDefaultSupplyChannelIdOfRequestChannel(ctx, requestChannelId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Returns a single DynamicObject for a convert rule id string. GetRule, by contrast,
        /// returns a ConvertRuleElement from bill and rule names.
        /// </summary>
        public static DynamicObject GetConvertRuleSourceAndTargetFormId(Context ctx, string convertRuleId)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetConvertRuleSourceAndTargetFormId(ctx, convertRuleId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }


        /// <summary>
        /// First of the need-process service calls. The list of bill objects is forwarded and the
        /// result returned as an IOperationResult.
        /// </summary>
        public static IOperationResult ProcessBill(Context ctx, List<DynamicObject> billData)
        {
            IDRPNeedProcessService _service = ServiceFactory.GetDRPNeedProcessService(ctx);
            try
            {
                return _service.ProcessBill(ctx, billData);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        
        /// <summary>
        /// 指定一个库存（持有者）组织，更新其他组织的需补货指示单、供补货中心的数据
        /// </summary>
        public static void GetNeedAndSupplyBillData(Context ctx,long currentOrgID)
        {
            // This overload takes one organization id as a long; the overload below takes several
            // in a string.
            IDRPNeedProcessService _service = ServiceFactory.GetDRPNeedProcessService(ctx);
            try
            {
                _service.GetNeedAndSupplyBillData(ctx, currentOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// 指定多个库存（持有者）组织，更新其他组织的需补货指示单、供补货中心的数据
        /// </summary>
        public static void GetNeedAndSupplyBillData(Context ctx, string selectOrgIds)
        {
            // The organization ids arrive as one string and are forwarded as is. Any splitting of
            // that string happens in the service.
            IDRPNeedProcessService _service = ServiceFactory.GetDRPNeedProcessService(ctx);
            try
            {
                _service.GetNeedAndSupplyBillData(ctx, selectOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }


        /// <summary>
        /// Same input as CalculateOrder, but returns a collection instead of nothing.
        /// </summary>
        public static DynamicObjectCollection CalculateOrderWithResult(Context ctx, OrderReqCondition condition)
        {
            IDRPOrderService _service = ServiceFactory.GetDRPOrderService(ctx);
            try
            {
                return _service.CalculateOrderWithResult(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Void call on the reorder service keyed by one long id. Nothing is returned, so failure
        /// surfaces only as an exception.
        /// </summary>
        public static void ExecuteImmediately(Context ctx, long ddID)
        {
            IDRPReOrderDDService _service = ServiceFactory.GetDRPReOrderDDService(ctx);
            try
            {
                _service.ExecuteImmediately(ctx, ddID);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        public static long GetPlanIdByOrgId(Context ctx, long orgId)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetPlanIdByOrgId(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Reads by a long id, whereas GetCaculateDetail and GetCaculateResult below take their ids
        /// as strings.
        /// </summary>
        public static DynamicObjectCollection GetReOrderDDSigle(Context ctx, long ddid)
        {
            IDRPReOrderDDService _service = ServiceFactory.GetDRPReOrderDDService(ctx);
            try
            {
                return _service.GetReOrderDDSigle(ctx, ddid);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Both ids are strings and are forwarded in the order fddexecuid, then suppchannelid.
        /// </summary>
        public static DynamicObjectCollection GetCaculateDetail(Context ctx, string fddexecuid, string suppchannelid)
        {
            IDRPReOrderDDService _service = ServiceFactory.GetDRPReOrderDDService(ctx);
            try
            {
                return _service.GetCaculateDetail(ctx, fddexecuid, suppchannelid);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Takes one id and an array of supply channel ids, returning one collection for the whole
        /// array.
        /// </summary>
        public static DynamicObjectCollection GetCaculateResult(Context ctx, string ddid, string[] suppchannelids)
        {
            IDRPReOrderDDService _service = ServiceFactory.GetDRPReOrderDDService(ctx);
            try
            {
                return _service.GetCaculateResult(ctx, ddid, suppchannelids);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }
        
        /// <summary>
        /// Covers an array of organization ids in a single base-service call.
        /// </summary>
        public static DynamicObjectCollection GetStockByUserOrgIds(Context ctx, long[] orgids)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetStockByUserOrgIds(ctx, orgids);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Forwards three long ids in the order channelid, stockorgid, stockid. Mixing them up
        /// still compiles.
        /// </summary>
        public static DynamicObjectCollection getExisDistributeStocks(Context ctx, long channelid, long stockorgid, long stockid)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.getExisDistributeStocks(ctx, channelid, stockorgid, stockid);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Returns a list of strings from the general service for the given request channel ids.
        /// What an entry or an empty list means is defined there.
        /// </summary>
        public static List<string> ValidateF7ReqChannel(Context ctx, long supplyChannelOrgId, long channelSupplyId, string[] reqChannelIds)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {
                return _service.ValidateF7ReqChannel(ctx,supplyChannelOrgId,channelSupplyId,reqChannelIds);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// The type string selects which nodes the base service returns.
        /// GetSaleChannelTypeDetailNode and GetStockChannelTypeDetailNode below take no selector.
        /// </summary>
        public static List<TreeNode> GetChannelTypeNode(Context ctx, string type)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetChannelTypeNode(ctx,type);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        public static List<TreeNode> GetSaleChannelTypeDetailNode(Context ctx)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetSaleChannelTypeDetailNode(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        public static List<TreeNode> GetStockChannelTypeDetailNode(Context ctx)
        {
            IDRPBaseService _service = ServiceFactory.GetDRPBaseService(ctx);
            try
            {
                return _service.GetStockChannelTypeDetailNode(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }

        /// <summary>
        /// Forwards three long ids in the order requestChannelId, supplyChannelId, currencyId. The
        /// long price list id is passed back unchanged.
        /// </summary>
        public static long GetDefaultPriceListIdFromDistributionNetwork(Context ctx, long requestChannelId, long supplyChannelId, long currencyId)
        {
            IDRPService _service = ServiceFactory.GetDRPService(ctx);
            try
            {
                return _service.GetDefaultPriceListIdFromDistributionNetwork(ctx, requestChannelId, supplyChannelId, currencyId);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }
    }
}
