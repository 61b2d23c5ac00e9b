/*
 * Static pass-through helpers for cross-organisation settlement. Each method gets a service
 * instance from ServiceFactory using the caller's Context, forwards its arguments unchanged in the
 * same order, and returns the service's result. It closes the instance in a finally block. Only
 * GetIOSParameterObj uses ICommonService; every other method uses IOverOrgAccountService. The
 * class has no fields, so nothing is cached or shared between calls. A caller that runs steps in
 * sequence, such as create then save or validate then audit, gets a separate service instance for
 * each step.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.IOS;
using Kingdee.K3.SCM.Contracts;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// 跨组织结算服务帮助类
	/// </summary>
	public class OverOrgAccountServiceHelper
    {
		/// <summary>
		/// 生成结算
		/// </summary>
		public static IOSCreateResult CreateSettle(Context ctx, IOSSettleParams iosParams)
		{
            // A fresh service is requested on every call and none is reused. The request sits
            // before the try, so if the factory throws there is nothing to close and the finally
            // block never runs.
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            // The try/finally pairing is the only logic the helper adds. Each method below repeats
            // it, so a new method should keep the same shape so that each service it obtains is
            // closed.
            try
            {
                // The value returned here is captured before the finally block runs. The service
                // is closed before the caller receives the result, so callers hold the returned
                // object with the service already released.
                return service.CreateSettle(ctx, iosParams);
            }
            finally
            {
                // This runs whether the service call returns or throws. An exception from the
                // service still propagates to the caller after the close, because the helper
                // catches nothing.
                ServiceFactory.CloseService(service);
            }
		}
        /// <summary>
        /// Forwards only a schedule settle number string to the service. The helper does not check
        /// it, so null or empty values reach the service as given.
        /// </summary>
        public static IOSCreateResult CreateAndSaveSettleForFIN(Context ctx, string scheduleSettleNo)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                return service.CreateAndSaveSettleForFIN(ctx, scheduleSettleNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 保存结算
        /// </summary>
        public static IOSCreateResult SaveSettle(Context ctx, IOSSettleParams iosParams)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Takes the same IOSSettleParams type as CreateSettle but opens its own service
                // instance. Nothing produced by an earlier CreateSettle call is carried over here
                // unless the caller passes it back in iosParams.
                return service.SaveSettle(ctx, iosParams);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
		/// <summary>
		/// 获取源单配置
		/// </summary>
		public static List<SettlementConfig> GetSourceConfig(Context ctx, IOSSettleParams iosParams, string formID = "")
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The optional formID is forwarded exactly as received, including its default. The
                // helper gives that default no meaning of its own.
                return service.GetSourceConfig(ctx, iosParams, formID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取特殊单据转换配置
		/// </summary>
		public static List<SettlementConfig> GetSpeicalConfig(Context ctx, string filter = "")
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The filter string goes to the service untouched, with no escaping or validation
                // here. Callers are responsible for its content.
                return service.GetSpeicalConfig(ctx, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 单据传递
		/// </summary>
		public static OperateResultCollection RowAudit(Context ctx, string referType, DynamicObject activeRowObj)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The helper does not call RowAuditValidate first. A caller that needs the check
                // must call it separately, and that call uses its own service instance.
                return service.RowAudit(ctx, referType, activeRowObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 单据链删除
		/// </summary>
		public static OperateResultCollection RowUnAudit(Context ctx, string referType, DynamicObject activeRowObj)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Mirrors RowAudit with the same referType and row arguments but calls RowUnAudit
                // on the service. As with RowAudit, no validation is run here beforehand.
                return service.RowUnAudit(ctx, referType, activeRowObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 单据传递校验
		/// </summary>
		public static OperateResultCollection RowAuditValidate(Context ctx, string referType, DynamicObject activeRowObj)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Returns an OperateResultCollection just as RowAudit does. The helper does not
                // inspect it, so deciding whether to proceed with RowAudit is left to the caller.
                return service.RowAuditValidate(ctx, referType, activeRowObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 单据删除校验
		/// </summary>
		public static OperateResultCollection RowUnAuditValidate(Context ctx, string referType, DynamicObject activeRowObj)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The counterpart check for RowUnAudit. Its result is passed back unread.
                return service.RowUnAuditValidate(ctx, referType, activeRowObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取供应链暂估价
		/// </summary>
		public static List<IOSGetPriceResultItem> GetIosPrice(Context ctx, List<IOSGetPriceItem> items)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // GetIosPrice and GetIOSSettleCostPrice share the same input and result types.
                // They differ only in which service method is invoked, so picking the wrong helper
                // still compiles.
                return service.GetIosPrice(ctx, items);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取工交暂估价
		/// </summary>
		public static List<IOSGetPriceResultItem> GetIOSSettleCostPrice(Context ctx, List<IOSGetPriceItem> items)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The same list of IOSGetPriceItem is forwarded as in GetIosPrice, with no
                // filtering or deduplication in the helper.
                return service.GetIOSSettleCostPrice(ctx, items);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 通过entryId查询行信息
		/// </summary>
		public static List<IOSGetPriceItem> GetPriceItemInfoByEntryIds(Context ctx, List<long> listEntryIds)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The list of entry ids is passed through as a List<long>. The result list comes
                // straight from the service, and the helper does not align it with the input
                // order.
                return service.GetPriceItemInfoByEntryIds(ctx, listEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 更新结算暂估价
		/// </summary>
		public static bool UpdateIOSSettleCostPriceByResult(Context ctx, List<IOSGetPriceResultItem> results, bool isAr)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The isAr flag is forwarded unchanged alongside the result items. The boolean
                // returned is the service's own answer.
                return service.UpdateIOSSettleCostPriceByResult(ctx, results, isAr);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 通过行id获取源单信息
		/// </summary>
		public static Dictionary<string, List<long>> GetSrcFormInfo(Context ctx, string referType, List<string> listEntryIds)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Same signature as GetBizFormInfo, but it calls GetSrcFormInfo. The entry ids
                // here are strings, unlike the List<long> used by GetPriceItemInfoByEntryIds.
                return service.GetSrcFormInfo(ctx, referType, listEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 通过行id获取单据信息
		/// </summary>
		public static Dictionary<string, List<long>> GetBizFormInfo(Context ctx, string referType, List<string> listEntryIds)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Forwards to GetBizFormInfo with the same referType and string ids. The returned
                // dictionary is handed back as is.
                return service.GetBizFormInfo(ctx, referType, listEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取供应链暂估价单据
		/// </summary>
		public static DynamicObjectCollection GetSettlePriceObj(Context ctx, long acctSystemId, long acctOrgId, long mapAcctOrgId)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // All three ids are long values forwarded by position. Swapping acctOrgId and
                // mapAcctOrgId at a call site still compiles, so argument order must be checked by
                // hand.
                return service.GetSettlePriceObj(ctx, acctSystemId, acctOrgId, mapAcctOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取辅助属性信息
		/// </summary>
		public static DynamicObjectCollection GetAuxPropData(Context ctx, long[] fid)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The fid array is forwarded without a null or length check.
                return service.GetAuxPropData(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取小数点配置
		/// </summary>
		public static DynamicObject GetCurrencyDigits(Context ctx, long CurrencyId)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The currency id is forwarded and a single DynamicObject is returned. The helper
                // does not cache it, so repeated calls reach the service each time.
                return service.GetCurrencyDigits(ctx, CurrencyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 更新结算成本暂估价
		/// </summary>
		public static bool UpdateIOSSettlePrice(Context ctx, Dictionary<long, SettlementPrice> settlementPriceList)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The dictionary keyed by long is forwarded as is, and the boolean result comes
                // from the service.
                return service.UpdateIOSSettlePrice(ctx, settlementPriceList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 检查是否可以生成内部结算单
		/// </summary>
		public static IOSCheckInnerResult CheckCreateIOSInnerBill(Context ctx, IOSCheckInnerParam args)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The check and the create below are separate helper calls, each with its own
                // service instance. The helper does not make CreateIOSInnerBill depend on this
                // result.
                return service.CheckCreateIOSInnerBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 生成内部结算单
		/// </summary>
		public static IOSCreateInnerResult CreateIOSInnerBill(Context ctx, IOSCheckInnerParam args)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Takes the same IOSCheckInnerParam type as CheckCreateIOSInnerBill. Whether the
                // check ran first is not enforced here.
                return service.CreateIOSInnerBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 生成内部结算单时获取业务单据数据包
		/// </summary>
		public static DynamicObjectCollection GetIOSBizBillDataForCreateInnerBill(Context ctx, IOSCheckInnerParam args)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Uses the same argument type as the inner-bill check and create methods. The
                // returned collection is passed through unchanged.
                return service.GetIOSBizBillDataForCreateInnerBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取IOS参数设置参数
		/// </summary>
		public static DynamicObject GetIOSParameterObj(Context ctx, string IOS_SystemParameter)
		{
            // This is the one method that obtains ICommonService instead of
            // IOverOrgAccountService. It is still released through the same
            // ServiceFactory.CloseService call.
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The second argument is a fixed 0 in the code. The caller's IOS_SystemParameter
                // string goes in as the third argument.
                return service.GetSystemParameterObject(ctx, 0, IOS_SystemParameter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取某一页数据
		/// </summary>
		public static DynamicObjectCollection GetSettleByPage(Context ctx, string tbName, string filter)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Both the table name and the filter are plain strings forwarded unchanged. The
                // helper builds no query of its own.
                return service.GetSettleByPage(ctx, tbName, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 保存修改的中间表的数据
		/// </summary>
		public static bool SaveMidSettleEdit(Context ctx, List<DynamicObject> lstObj)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The list of edited objects is forwarded in its given order, and the boolean
                // result is the service's.
                return service.SaveMidSettleEdit(ctx, lstObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 跨组织重置中间表
		/// </summary>
		public static bool ResetMidSettle(Context ctx, List<DynamicObject> lstObj)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Takes the same List<DynamicObject> shape as SaveMidSettleEdit but calls
                // ResetMidSettle, so the two are easy to swap by mistake.
                return service.ResetMidSettle(ctx, lstObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取主BOM
		/// </summary>
		public static long GetBomMasterId(Context ctx, long bomId)
		{
			IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Returns a long from the service for the given bomId. The helper adds no default
                // when no result exists.
                return service.GetBomMasterId(ctx, bomId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 获取结算单据
		/// </summary>
		public static List<IOSBizInnerBillInfo> GetIOSInnerBill(Context ctx, IOSCheckInnerParam args)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Shares IOSCheckInnerParam with the check and create methods. The list returned
                // is the service's own.
                return service.GetIOSInnerBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
		/// <summary>
		/// 关闭db前校验
		/// </summary>
		public static Dictionary<int, IOSCloseAccountCheckResult> CheckIOSCloseAccount(Context ctx, IOSCloseAccountCheckParam param)
		{
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The result dictionary is keyed by int, exactly as the service returns it.
                return service.CheckIOSCloseAccount(ctx, param);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
		}
        /// <summary>
        /// 根据传入缓存键
        /// 从缓存中获取进度条信息
        /// </summary>
        public static JSONObject GetProgressValue(Context ctx, string key)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The key string is forwarded unchanged. Reading progress this way opens and
                // closes a service instance on every poll.
                return service.GetProgressValue(ctx, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取跨组织结算进度
        /// </summary>
        public static JSONObject GetIOSSettleProgressValue(Context ctx)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Takes only the context, unlike GetProgressValue, which needs a key. Each call
                // opens its own service instance.
                return service.GetIOSSettleProgressValue(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 将进度条数据记录到缓存中
        /// </summary>
        public static void SetIOSSettleProcessData(Context ctx, int rate, string msg)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // There is no return value, so only an exception signals failure. The rate is an
                // int forwarded without any range check here.
                service.SetIOSSettleProcessData(ctx, rate, msg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 中间表获取上游业务对象（领料、超领退料、材料出库、委外发料、委外超耗发料）的物料成本
        /// </summary>
        public static DynamicObjectCollection GetMiddleDataCostInfo(Context ctx, DynamicObject[] entrys, string costType)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The entry array and costType string are forwarded as given. The helper does not
                // check that the array is non-null.
                return service.GetMiddleDataCostInfo(ctx, entrys, costType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }
        /// <summary>
        /// new生成结算方法里的批量获取单价
        /// </summary>
        public static List<IOSGetPriceResultItem> GetIOSNewSettleCostPrice(Context ctx, List<IOSGetPriceItem> items, int costpricesource)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // This overload takes costpricesource as an int. Overload resolution on the third
                // argument's type decides between this method and the GetCostPriceArgs overload.
                return service.GetIOSNewSettleCostPrice(ctx, items, costpricesource);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Overload of GetIOSNewSettleCostPrice that takes a GetCostPriceArgs object instead of an
        /// int. It forwards to the matching service overload with the same items list.
        /// </summary>
        public static List<IOSGetPriceResultItem> GetIOSNewSettleCostPrice(Context ctx, List<IOSGetPriceItem> items, GetCostPriceArgs args)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                return service.GetIOSNewSettleCostPrice(ctx, items, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 新获取价目表单价
        /// </summary>
        public static DynamicObjectCollection GetIOSPriceListPrice(Context ctx, List<IOSGetPriceItem> items, List<long> lstpricelistId, IOSSettleParams iosParms)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The price list ids and settle params are forwarded alongside the items, in the
                // service's parameter order.
                return service.GetIOSPriceListPrice(ctx, items, lstpricelistId, iosParms);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 通过GId获取中间表价目表Id
        /// </summary>
        public static List<long> GetIOSMidPriceListId(Context ctx, string gId)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The gId string is forwarded unchanged, and the list of ids is returned from the
                // service.
                return service.GetIOSMidPriceListId(ctx, gId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// Forwards newGID and returns the service's long result unchanged. It follows the same
        /// open, call and close pattern as the other helpers.
        /// </summary>
        public static long GetMidCount(Context ctx, string newGID)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                return service.GetMidCount(ctx, newGID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///自动计量日志
        /// </summary>
        public static long WriteScheduleSettleLog(Context ctx, long schedulesettleId, string scheduleId, string parmstring, string msg, string fissuccess)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The long returned by the service is passed back unchanged. The helper does not
                // connect it to the logentryId taken by the two update methods below; any such use
                // is up to the caller.
                return service.WriteScheduleSettleLog(ctx, schedulesettleId, scheduleId, parmstring, msg, fissuccess);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Void forwarder taking a long log entry id and a count. Failures surface only as
        /// exceptions after the service is closed.
        /// </summary>
        public static void UpdateMidScheduleSettleLog(Context ctx, long logentryId, long icount)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                service.UpdateMidScheduleSettleLog(ctx, logentryId, icount);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Void forwarder that passes the DateTime, message and success string unchanged. The
        /// helper does no formatting of any of them.
        /// </summary>
        public static void UpdateEndScheduleSettleLog(Context ctx, long logentryId, DateTime dtmiddate, string msg, string fissuccess)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                service.UpdateEndScheduleSettleLog(ctx, logentryId, dtmiddate, msg, fissuccess);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取结真实算发超差数据
        /// </summary>
        public static DynamicObjectCollection GetDiffMonthData(Context ctx, string sessionId)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The sessionId string is forwarded, and the collection returned is the service's.
                return service.GetDiffMonthData(ctx, sessionId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置应收物料成本价
        /// </summary>
        public static int UpdateARCostPriceByBills(Context ctx, List<long> lstIds)
        {
            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Returns the int produced by the service for the given id list. The helper does
                // not interpret that number.
                return service.UpdateARCostPriceByBills(ctx, lstIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据传入的单据类型和自定义字段等信息
        /// 不包含合计行 查询中间表前N条数据
        /// </summary>
        public static DynamicObjectCollection GetMidSettleByPageIncludeCustField(Context ctx,
            Dictionary<string, Field> dctAllCustField, string filter)
        {

            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // Parameters are forwarded in this method's own order: the field dictionary before
                // the filter string.
                return service.GetMidSettleByPageIncludeCustField(ctx, dctAllCustField, filter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 新版根据传入的单据类型和自定义字段等信息
        /// 不包含合计行 查询中间表前N条数据
        /// </summary>
        public static DynamicObjectCollection NewGetMidSettleByPageIncludeCustField(Context ctx,
           IOSSettleParams iosParams,
            string filter, Dictionary<string, Field> dctAllCustField)
        {

            IOverOrgAccountService service = ServiceFactory.GetOverOrgAccountService(ctx);
            try
            {
                // The new variant puts iosParams and filter before the field dictionary. This
                // order differs from GetMidSettleByPageIncludeCustField, so callers switching
                // between the two must reorder their arguments.
                return service.NewGetMidSettleByPageIncludeCustField(ctx, iosParams, filter, dctAllCustField);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
