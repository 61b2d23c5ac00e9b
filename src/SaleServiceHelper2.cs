/*
 * Thin static gateway to the sales service. Every method gets a service instance from
 * ServiceFactory.GetSaleService2 using the caller's Context, passes its own arguments to one
 * service method and returns that result unchanged. A finally block hands the instance back
 * through ServiceFactory.CloseService whether the call succeeds or throws. No exception is caught,
 * so failures reach the caller exactly as thrown. The class keeps no state, so a sequence of calls
 * opens and closes one service per call and shares nothing between them; validation and the real
 * work sit behind the service.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    using Kingdee.BOS.Core.Metadata;
    using Kingdee.BOS.JSON;
    using Kingdee.K3.Core.SCM.Args;
    using Kingdee.K3.Core.SCM.SAL;
    using Kingdee.K3.SCM.Core.SAL;

    /// <summary>
    /// Has no fields or instance members, so creating an instance gains nothing; every member is
    /// static, and each call stands alone with its own service instance.
    /// </summary>
    public class SaleServiceHelper2
    {
        /// <summary>
        /// 获取单据类型用户参数
        /// </summary>
        public static DynamicObjectCollection GetBillTypeUserParam(Context ctx, string formId)
        {
            // Acquired before try, so a failure here leaves nothing to close; putting it inside
            // try would let finally reach an unassigned or null service. Every method below keeps
            // this order.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                // The return value is captured first and then finally runs, so the instance is
                // already closed when the caller receives the collection; formId is passed on with
                // no check for null or empty.
                return service.GetBillTypeUserParam(ctx, formId);
            }
            finally
            {
                // Runs on a normal return and on an exception from the call; with no catch, the
                // exception then propagates to the caller as thrown.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 核销记录回写
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        public static bool SaveWriteOffRecord(Context ctx,DynamicObject[] dataObject,OutStockReturnWriteOffArgs args, long schemEntryId = 0)
        {
            // Calls the service's WriteBackWriteOff, not a method named like this wrapper, passing
            // dataObject and args in the same order; when the caller omits schemEntryId, 0 is
            // passed.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.WriteBackWriteOff(ctx,dataObject, args, schemEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// fId is forwarded as given; nothing here copies it, removes duplicates or rejects an
        /// empty or null list, so those cases are left to the service.
        /// </summary>
        public static bool CancelWriteOff(Context ctx, List<long> fId,OutStockReturnWriteOffArgs args)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.CancelWriteOff(ctx, fId, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns whatever list the service produces; this wrapper neither changes items nor
        /// copies it, so callers should read the returned list rather than assume items was
        /// updated.
        /// </summary>
        public static List<WriteOffRow4Cost> RefreshCostAmt(Context ctx, List<WriteOffRow4Cost> items)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.RefreshCostAmt(ctx, items);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 调用接口获取销售订单控制中配置了[网络修改控制]的控制项的数据对象
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dicFIds">需要传入单据的表单标识格式为：Key为表单标识，Value为FBillHeadId</param>
        /// <returns>FBillNo、FBillTypeId、FBillHeadId</returns>
        public static DynamicObjectCollection GetNetworkModifyCtrlList(Context ctx,
            Dictionary<string, List<long>> dicFIds)
        {
            // dicFIds keys and lists go through as given; an empty dictionary is not
            // short-circuited here, so the service is still opened and called.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetNetworkModifyCtrlList(ctx, dicFIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售订单查看核销方案执行状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryOrHeadIds"></param>
        /// <param name="isHead"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetWriteOffSchemeExeStates(Context ctx, List<long> entryOrHeadIds, bool isHead)
        {
            // isHead travels with entryOrHeadIds unchanged; this layer does not check that the ids
            // in the list match the flag, so keeping them consistent is the caller's job.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetWriteOffSchemeExeStates(ctx, entryOrHeadIds, isHead);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否承登记单单据是否已经核销过
        /// </summary>
        /// <param name="ctx">上下文</param>       
        /// <param name="fId">单据内码</param>
        /// <returns></returns>
        public static bool ExistWriteOff(Context ctx, long fId)
        {
            // Checks one id per call; checking several bills this way opens and closes a service
            // for each, with no batching at this layer.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.ExistWriteOff(ctx, fId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns List&lt;string&gt; for the given args; GetMatchedRetStockBack takes the same
        /// argument type but is a separate call with its own service instance.
        /// </summary>
        public static List<string> GetMatchStockBack(Context ctx, List<AutoMatchOutStockParam> args)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetMatchStockBack(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same input shape as GetMatchStockBack but yields a DynamicObjectCollection; calling both
        /// for one args list means two full open, call and close cycles.
        /// </summary>
        public static DynamicObjectCollection GetMatchedRetStockBack(Context ctx, List<AutoMatchOutStockParam> args)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetMatchedRetStockBack(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 取得订单的风险监测的详情
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid">订单ID</param>
        /// <param name="key">类型标识</param>
        /// <returns></returns>
        public static JSONObject GetOrderRiskMonitorData(Context ctx, long fid, string tableName, string key)
        {
            // tableName is missing from the summary params but is forwarded between fid and key in
            // that position; both are strings, so swapping them would compile and go unnoticed
            // here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOrderRiskMonitorData(ctx, fid, tableName, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 取得订单列表显示的风险标签
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fids">订单ID的数组</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetOrderRiskLabelById(Context ctx, List<string> fids, string orderTable = "T_SAL_ORDER", string customerFieldKey = "FCUSTID")
        {
            // When only ctx and fids are given, the call becomes
            // service.GetOrderRiskLabelById(ctx, fids, "T_SAL_ORDER", "FCUSTID"). Default values
            // are fixed in each caller when that caller is built, so editing them here affects
            // callers only after they are rebuilt.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOrderRiskLabelById(ctx, fids, orderTable, customerFieldKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  外部服务商调用风险监测配置的方法
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid">订单ID</param>
        /// <param name="tableName">抵押段为支持多个销售单据，传过来表单的名称</param>
        /// <param name="dataType">数据类型，0自动1手工</param>
        /// <returns>风险百分比，风险等级，风险监测数据详情</returns>
        public static JSONObject GetExternalRiskDetailData(Context ctx, long fid, string tableName, string dataType)
        {
            // dataType is a string, so the values named in the summary must be passed as text;
            // this wrapper does no conversion and no range check.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetExternalRiskDetailData(ctx, fid, tableName, dataType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        ///  根据单据ID获取关参数设置。
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid">订单ID</param>
        /// <param name="tableName">抵押段为支持多个销售单据，传过来表单的名称</param>
        /// <param name="type">类型，入参为空时获取所以参数；主控参数：MainCtrl，风险相关配置：Risk</param>
        /// <returns>返回风险配置的参数</returns>
        public static JSONObject GetOrderRiskConfig(Context ctx, long fid, string tableName, string type)
        {
            // type goes through as given, including null or empty, with no change to case or
            // whitespace here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOrderRiskConfig(ctx, fid, tableName, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得风险等级配置中的配置
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static JSONObject GetOrderRiskConfigLevelLabel(Context ctx)
        {
            // Takes only ctx, so every call reads the level configuration afresh through a new
            // service instance; nothing is cached here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOrderRiskConfigLevelLabel(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新风险配置
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="config">风险配置</param>
        /// <param name="message">返回信息不为空则说明更新失败</param>
        /// <returns></returns>
        public static bool UpdateRiskConfig(Context ctx, string config, out string message)
        {
            // message is an out parameter, so the service assigns it before finally closes the
            // instance; if the call throws, the exception leaves the method and the caller gets no
            // message.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.UpdateRiskConfig(ctx, config, out message);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查订单分录是否已下推采购单据
        /// </summary>
        /// <param name="context"></param>
        /// <param name="lstSOEntryId"></param>
        /// <returns></returns>
        public static List<DynamicObject> CheckOrderBillHasPushPurchaseBill(Context context, List<long> lstSOEntryId)
        {
            // The parameter is named context rather than ctx but is used the same way: once to
            // obtain the service and again as the first argument of the call.
            var service = ServiceFactory.GetSaleService2(context);
            try
            {
                return service.CheckOrderBillHasPushPurchaseBill(context, lstSOEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据订单分录Id，关闭采购订单
        /// </summary>
        /// <param name="context"></param>
        /// <param name="lstSOEntryId"></param>
        public static void StopPurOrderBySaleOrderEntryIds(Context context, List<string> lstSOEntryId)
        {
            // Takes entry ids as strings, while CheckOrderBillHasPushPurchaseBill takes
            // List<long>, so callers chaining the two must convert. Being void, it signals failure
            // only by throwing.
            var service = ServiceFactory.GetSaleService2(context);
            try
            {
                service.StopPurOrderBySaleOrderEntryIds(context, lstSOEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查BOM是否允许为虚拟件作为销售BOM，根据虚拟件父项计算销售需求数量
        /// </summary>
        /// <param name="lstSuiteSource">键:FFabParentEntryID-虚拟件父项行ID:List<SaleSuiteData></param>
        /// <param name="entryName">分录标识:如果是BOM分录的非虚拟件则传子件，否则传父件</param>
        /// <param name="errorMsg">错误信息</param>
        public static bool CheckSuiteWithBom_New(Context ctx, Dictionary<string, List<SaleSuiteData>> lstSuiteSource, string entryName, DynamicObject dyOriginalData, out List<NewParentQtyData> parentBaseQtyData, ref List<string> errorMsg)
        {
            // parentBaseQtyData is out and errorMsg is ref. The caller must pass an assigned
            // errorMsg variable, and whatever list the service leaves in it, whether added to or
            // replaced, is what the caller sees after the return.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.CheckSuiteWithBom_New(ctx, lstSuiteSource, entryName, dyOriginalData, out parentBaseQtyData, ref errorMsg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 关闭订单引用的销售出库即时库存中关闭行关联出库单的检查
        /// <param name="ctx">上下文</param>
        /// <param name="lstSOEntryId">订单分录内码(T_SAL_ORDERENTRY_R.FENTRYID)</param>        
        /// <param name="outStockMsg">返回的校验提示信息</param>
        /// <param name="subMsg">返回的校验提示信息(用于扩展使用)</param>
        /// <returns>true表示成功，false表示失败</returns>
        /// </summary>
        public static bool CheckOrderStopRelatedDeliveryNotice(Context ctx, List<long> lstSOEntryId,
           ref string outStockMsg, ref string subMsg)
        {
            // Both message strings are ref, so the caller's variables must be assigned before the
            // call and carry the service's final values back; they are not cleared here first.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.CheckOrderStopRelatedDeliveryNotice(ctx, lstSOEntryId, ref outStockMsg, ref subMsg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取消下达的时候，把视图表中的数据全部删除，然后把表中的数据复制到视图表中，并且修改FissusStatus的值为A，
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstFId"></param>
        public static void IssusCancelIssueCustMatMappingViewToTable(Context ctx, List<long> lstFId)
        {
            // Void and takes only ids: lstFId is forwarded without a check for null or empty, so
            // the effect of an empty list depends on the service.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.IssusCancelIssueCustMatMappingViewToTable(ctx, lstFId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 下达后修改对应行的状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstFId"></param>
        public static void UpdataEnableCustMatMappingTable(Context ctx, List<long> lstFId, bool Enabletag)
        {
            // Enabletag is forwarded with lstFId exactly as given; the wrapper does not branch on
            // it, so one method serves both values of the flag.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.UpdataEnableCustMatMappingTable(ctx, lstFId, Enabletag);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// All inputs travel in one CustomerMaterialMappingArgs object, passed through without
        /// changes; the bool result comes straight from the service.
        /// </summary>
        public static bool CheckMaterialIdIsSuiteByCustMatId(Context ctx, CustomerMaterialMappingArgs args)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.CheckMaterialIdIsSuiteByCustMatId(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes the same SalCtrlArgs as GetConfigSalableRange, but each is its own round trip, so
        /// checking and then fetching uses two service instances.
        /// </summary>
        public static bool HasConfigSalableRange(Context ctx, SalCtrlArgs salCtrlArgs)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.HasConfigSalableRange(ctx, salCtrlArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the List&lt;int&gt; produced by the service; a null or empty list is not
        /// replaced with a default here.
        /// </summary>
        public static List<int> GetConfigSalableRange(Context ctx, SalCtrlArgs salCtrlArgs)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetConfigSalableRange(ctx, salCtrlArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售客户动态-获取未完成订单信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="custId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUCustomerUnfinished(Context ctx, long custId, long useOrg)
        {
            // useOrg is missing from the summary params but is forwarded after custId; both are
            // long, so swapping them would compile and go unnoticed here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetSUCustomerUnfinished(ctx, custId, useOrg);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售客户动态-获取客户最近三笔交易信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="custId"></param>
        /// <param name="saleOrgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUCustomerRecentTransInfo(Context ctx, long custId, long saleOrgId)
        {
            // custId and saleOrgId are forwarded in that order; the wrapper does not limit or sort
            // the rows that come back.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetSUCustomerRecentTransInfo(ctx, custId, saleOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据给定时间段,销售组织和客户查找未完成业务次数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="custId">客户内码</param>
        /// <param name="saleOrgId">销售组织内码</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUCustIncompletBusCount(Context ctx, List<string> uniques, long custId, long saleOrgId, DateTime startDate, DateTime endDate)
        {
            // uniques comes before custId and is forwarded as is; startDate and endDate are not
            // checked for order, so a range with endDate before startDate reaches the service
            // unchanged.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetSUCustIncompletBusCount(ctx, uniques, custId, saleOrgId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据给定时间段,销售组织和客户查找未完成业务明细
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="custId">客户内码</param>
        /// <param name="saleOrgId">销售组织内码</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUCustIncompletBusDetail(Context ctx, string billType, long custId, long saleOrgId, DateTime startDate, DateTime endDate)
        {
            // billType is a single string here, while the count method takes a list of uniques;
            // the dates go through with no ordering check or time-of-day adjustment.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetSUCustIncompletBusDetail(ctx, billType, custId, saleOrgId, startDate,endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售客户动态-获取预收余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="custId"></param>
        /// <param name="receiveOrgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUIncompletedPrereceive(Context ctx, string tempTableName, long custId,
            long receiveOrgId, DateTime endDate)
        {
            // tempTableName is forwarded as a plain string and endDate as given; this wrapper does
            // not create, fill or drop any table itself.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetSUIncompletedPrereceive(ctx, tempTableName, custId, receiveOrgId, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售客户动态-获取未完成应收
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="custId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSUIncompletReceivable(Context ctx, Tuple<string, string> tempTableName,
            long custId, string custNumber, long orgId, DateTime endDate)
        {
            // tempTableName is a pair of strings passed on without reading Item1 or Item2;
            // custNumber is sent together with custId, and nothing here checks that they agree.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetSUIncompletReceivable(ctx, tempTableName, custId, custNumber, orgId, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 功能描述:根据出库退库源单行内码取得相应的数据
        /// </summary>
        public static DynamicObjectCollection GetOutRetStockLinks(Context ctx, List<long> outStockEntryIds)
        {
            // outStockEntryIds is forwarded without removing duplicates, so repeated ids reach the
            // service as they are.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOutRetStockLinks(ctx, outStockEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取自动核销方案中设置的格式信息
        /// </summary>
        public static DynamicObjectCollection GetAutoWriteOffShemeFormatValues(Context ctx)
        {
            // Takes no input besides ctx; each call reads again through a fresh service instance.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetAutoWriteOffShemeFormatValues(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes entry ids and order ids as two separate lists, forwarded as lstSOEntryId then
        /// SOIDs; both are List&lt;long&gt;, so swapping them would compile.
        /// </summary>
        public static DynamicObjectCollection CheckOrderCloseRelatedDeliveryNotice(Context ctx, List<long> lstSOEntryId, List<long> SOIDs)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.CheckOrderCloseRelatedDeliveryNotice(ctx, lstSOEntryId, SOIDs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// A list of expectQtyResult rows goes in and a List&lt;DynamicObject&gt; comes out; this
        /// wrapper does not match output rows to input rows.
        /// </summary>
        public static List<DynamicObject> GetMaterialIdByExpectQtyResult(Context ctx, List<DynamicObject> expectQtyResult)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetMaterialIdByExpectQtyResult(ctx, expectQtyResult);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same input type as GetMaterialIdByExpectQtyResult; getting both material and lot data
        /// takes two calls and two service instances.
        /// </summary>
        public static List<DynamicObject> GetLotIdByExpectQtyResult(Context ctx, List<DynamicObject> expectQtyResult)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetLotIdByExpectQtyResult(ctx, expectQtyResult);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取通用控制数据
        /// </summary>
        /// <param name="ctx">上下文</param>       
        /// <param name="billHeadIds">订单内码</param>
        /// <param name="netCtrlIds">通用控制Id</param>
        /// <returns></returns>        
        public static DynamicObjectCollection GetCommonNetCtrls(Context ctx, List<string> billHeadIds, List<string> netCtrlIds, bool buildNetCtlMsgFlag = false)
        {
            // buildNetCtlMsgFlag is false unless the caller sets it; both id lists are strings,
            // forwarded as billHeadIds then netCtrlIds.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetCommonNetCtrls(ctx, billHeadIds, netCtrlIds, buildNetCtlMsgFlag);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除通用控制数据
        /// </summary>
        /// <param name="ctx">上下文</param>       
        /// <param name="billHeadIds">订单内码</param>
        /// <param name="netCtrlIds">通用控制Id</param>
        /// <returns></returns>        
        public static bool ClearCommonNetCtrls(Context ctx, List<string> billHeadIds, List<string> netCtrlIds)
        {
            // Takes the same id lists as GetCommonNetCtrls; the bool result is returned as is, and
            // nothing here retries when it is false.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.ClearCommonNetCtrls(ctx, billHeadIds, netCtrlIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料分组获得所有物料分组ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialGroupId"></param>
        /// <returns></returns>
        public static List<long> GetAllMaterialGroupById(Context ctx, long materialGroupId)
        {
            // Takes one group id and returns the List<long> exactly as the service builds it, with
            // no sorting or duplicate removal here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetAllMaterialGroupById(ctx, materialGroupId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetOEMBOMEntryInfoByOrdID(Context ctx, List<long> lstEntryId, bool isEntryId = true)
        {
            // isEntryId defaults to true, so GetOEMBOMEntryInfoByOrdID(ctx, ids) forwards (ctx,
            // ids, true); passing false sends the same list with the flag cleared.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOEMBOMEntryInfoByOrdID(ctx, lstEntryId, isEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetOEMEntryInfoByOrdID(Context ctx, List<long> lstEntryId, string strFormid, bool isEntryId = true)
        {
            // Like GetOEMBOMEntryInfoByOrdID, but adds strFormid before the flag; isEntryId again
            // defaults to true.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOEMEntryInfoByOrdID(ctx, lstEntryId, strFormid, isEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetOEMEntryInfoByOEMBOMID(Context ctx, List<long> lstEntryId, string strFormid, bool isEntryId = true)
        {
            // Same parameters as GetOEMEntryInfoByOrdID, a string form id and a flag that defaults
            // to true, but it calls the service's GetOEMEntryInfoByOEMBOMID.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOEMEntryInfoByOEMBOMID(ctx, lstEntryId, strFormid, isEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetOEMEntryInfoByBOMID(Context ctx, List<long> lstBomEntryId)
        {
            // Takes only a list of BOM entry ids, with no form id or flag, and forwards it
            // unchanged.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOEMEntryInfoByBOMID(ctx, lstBomEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据退货通知单分录ID取得退货流程中关联的数据
        /// </summary>
        /// <param name="lstEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetRetNoticeLinkReturnData(Context ctx, List<long> lstEntryIds)
        {
            // lstEntryIds goes through as given; an empty list still opens and closes a service
            // instance.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetRetNoticeLinkReturnData(ctx, lstEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得单据关联的权限过滤条件
        /// </summary>
        /// <param name="fromObj"></param>
        /// <returns></returns>
        public static string GetDataRuleFilterByFormObj(Context ctx, string fromObj)
        {
            // Returns the service's string unchanged; a null or empty result is not replaced, so
            // callers that join it into a filter must handle both.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetDataRuleFilterByFormObj(ctx, fromObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重写代销转捐赠的预置数量，当更改核销记录后需要刷新预置数量使用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="writeOffBillIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetConsignTransferWriteOffRecordsByBillIds(Context ctx, List<long> writeOffBillIds)
        {
            // writeOffBillIds is forwarded as given, and the wrapper does not reorder the rows
            // that come back.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetConsignTransferWriteOffRecordsByBillIds(ctx, writeOffBillIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 撤消代销转捐赠的核销记录，如果两个单据都已经核销则同时撤消，否则只撤消记录和更新预置数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="writeOffBillIdsToDelete"></param>
        /// <param name="qtyUndoWritBackItems"></param>
        public static void UndoWriteOffConsignTransfer(Context ctx, List<long> writeOffBillIdsToDelete, List<ConsignWriteOffQtyWritBackItem> qtyUndoWritBackItems)
        {
            // Both lists go to one service call, so the ids to delete and the quantity items are
            // handled in that single call, not in two round trips from here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.UndoWriteOffConsignTransfer(ctx, writeOffBillIdsToDelete, qtyUndoWritBackItems);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取得代销转捐赠的核销记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="matchItemConditions"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetConsignTransferWriteOffItems(Context ctx, List<ConsignReturnTransferWriteOffMatchItem> matchItemConditions)
        {
            // matchItemConditions is forwarded whole; no item is filtered before the call.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetConsignTransferWriteOffItems(ctx, matchItemConditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 代销转捐赠核销回写
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="info"></param>
        /// <param name="writeOffBills"></param>
        /// <param name="qtyWritBackItems"></param>
        /// <param name="transferReturnSchemes"></param>
        public static void WriteOffConsignTransfer(Context ctx,
            Kingdee.BOS.Core.Metadata.BusinessInfo info,
            List<DynamicObject> writeOffBills,
            List<ConsignWriteOffQtyWritBackItem> qtyWritBackItems,
            Dictionary<long, long> transferReturnSchemes)
        {
            // Four inputs go to one void service call; failures come back only as exceptions,
            // after finally has closed the instance.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.WriteOffConsignTransfer(ctx, info, writeOffBills, qtyWritBackItems, transferReturnSchemes);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }

        /// <summary>
        /// 取得未审核的出库单数据[返回字段: FSaleOrderEntryId, FIsWriteOff, FStockbaseqty]
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="soEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetNotAppovedOutStockBySoEntryId(Context ctx, List<long> soEntryIds)
        {
            // An empty soEntryIds is not short-circuited here; the collection is returned as the
            // service builds it.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetNotAppovedOutStockBySoEntryId(ctx, soEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据销售订单分录内码取得收款计划单和收退款单的明细
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="soEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetRecPlanRowBySoEntryIds(Context ctx, long[] soEntryIds)
        {
            // Unlike most methods here, the ids come as a long[] array rather than a List<long>,
            // so callers holding a list must convert it.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetRecPlanRowBySoEntryIds(ctx, soEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes only ctx and returns the service's bool directly; nothing is cached, so each
        /// repeated check opens its own service.
        /// </summary>
        public static bool GetExpectQtyParmsCanClose(Context ctx)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetExpectQtyParmsCanClose(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据表头内码和字段、表名，返回对应的值
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rEntryId"></param>
        /// <param name="fieldName"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static long GetEntryIdData(Context ctx, long rEntryId, string fieldName, string tableName)
        {
            // Returns a long from the service; fieldName and tableName are plain strings forwarded
            // without any check, so they reach the service exactly as the caller supplies them.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetEntryIdData(ctx, rEntryId, fieldName, tableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量提交通用控制列表按条件过滤，过滤掉不需要的数据然后刷新通用控制
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="finterIds"></param>
        /// <param name="type"></param>
        /// <param name="operationNumber"></param>
        public static void BatchCommitNetCtrlByCondition(Context ctx, string formId, List<long> finterIds, int type, string operationNumber)
        {
            // Five-argument overload: type is an int and operationNumber a string, both forwarded
            // as given, and the call returns nothing.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.BatchCommitNetCtrlByCondition(ctx, formId, finterIds, type, operationNumber);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量提交通用控制列表按条件过滤，过滤掉不需要的数据然后刷新通用控制
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="netCtrlId"></param>
        /// <param name="finterIds"></param>
        public static void BatchCommitNetCtrlByCondition(Context ctx, string netCtrlId, List<long> finterIds)
        {
            // Three-argument overload that takes a net control id instead of a form id; C# chooses
            // between the two overloads by their argument lists, and both forward to service
            // methods of the same name.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.BatchCommitNetCtrlByCondition(ctx, netCtrlId, finterIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过网络控制项ID获取通用控制项表单ID和业务键
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="netCtrlId"></param>
        public static DynamicObjectCollection GetFinterIdByNetCtrlId(Context ctx, string netCtrlId)
        {
            // netCtrlId is forwarded with no null check, and the collection is returned as the
            // service builds it.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetFinterIdByNetCtrlId(ctx, netCtrlId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 发货地址存在较多数据且涉及两级关系，应查最终级
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="locationId">销售出库单发货地点FLocationID 与 销售订单动态收货地点的内码 </param>
        /// <returns>发货地址中的手机号码</returns>
        public static string GetCustLocationMobileById(Context ctx, long locationId)
        {
            // Takes one location id and returns the service's string as is, including a null or
            // empty value.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetCustLocationMobileById(ctx, locationId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 退款传订单，对结算款反写
        /// </summary>
        /// <param name="context"></param>
        /// <param name="reFunBillEntryIds"></param>
        /// <param name="recEntryIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetRecEntryIdsByReFunBillEntryIds(Context context, List<long> reFunBillEntryIds, List<long> recEntryIds)
        {
            // Both id lists are List<long>, forwarded as reFunBillEntryIds then recEntryIds;
            // swapping them would compile.
            var service = ServiceFactory.GetSaleService2(context);
            try
            {
                return service.GetRecEntryIdsByReFunBillEntryIds(context, reFunBillEntryIds, recEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查是否存在辅助属性过滤子类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sBillTypeId"></param>
        /// <returns></returns>
        public static bool CheckExistsLotFilterByStockItem(Context ctx, string sBillTypeId)
        {
            // sBillTypeId goes through as a string with no trimming or null check, and the bool
            // comes straight back.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.CheckExistsLotFilterByStockItem(ctx, sBillTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 全表扫描获取订单上游价格关联执行情况
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">核价用的参数</param>
        /// <param name="fromId">表单ID</param>
        /// <param name="entityKey">表名</param>
        /// <returns>返回价格</returns>
        public static Dictionary<int, decimal> GetRelatedOrderPrice(Context ctx, GetOrderLatestPriceArgs args, string fromId, string entityKey)
        {
            // Unlike GetOrderPrice and the related methods, this one also takes fromId and
            // entityKey; the dictionary keys and values are whatever the service puts in.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetRelatedOrderPrice(ctx, args, fromId, entityKey);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 订单价格按价格策略获取
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">核价用的参数</param>
        /// <returns>返回价格</returns>
        public static Dictionary<int, decimal> GetOrderPrice(Context ctx, GetOrderLatestPriceArgs args)
        {
            // Takes the same GetOrderLatestPriceArgs as the out-stock, AR and quotation variants
            // below, and each of them calls its own service method.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOrderPrice(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 出库单价格按价格策略获取
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">核价用的参数</param>
        /// <returns>返回价格</returns>
        public static Dictionary<int, decimal> GetOutStockOrderPrice(Context ctx, GetOrderLatestPriceArgs args)
        {
            // Same parameters as GetOrderPrice; only the service method it calls differs.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOutStockOrderPrice(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 销售清单价格按价格策略获取
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">核价用的参数</param>
        /// <returns>返回价格</returns>
        public static Dictionary<int, decimal> GetAROrderPrice(Context ctx, GetOrderLatestPriceArgs args)
        {
            // Same parameters as GetOrderPrice; it calls the service's GetAROrderPrice.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetAROrderPrice(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 报价单价格按价格策略获取
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">核价用的参数</param>
        /// <returns>返回价格</returns>
        public static Dictionary<int, decimal> GetQuotationPrice(Context ctx, GetOrderLatestPriceArgs args)
        {
            // Same parameters as GetOrderPrice; fetching prices for several bill kinds uses one
            // service instance per call.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetQuotationPrice(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 拆送货检验流程相关数据，相关业务流程条件复制，数量反写
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tupleLinks"></param>
        /// <param name="removeSourceData">是否删除原销售单数据</param>
        public static DynamicObjectCollection BreakDeliveryInspectionFlowDatas(Context ctx, List<Tuple<long, long>> tupleLinks, bool removeSourceData)
        {
            // tupleLinks is a list of long pairs forwarded as is; removeSourceData is passed
            // through and not acted on here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.BreakDeliveryInspectionFlowDatas(ctx, tupleLinks, removeSourceData);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 拆送货检验流程相关数据->重新计算销售数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="links"></param>
        public static void ResetSaleDeliveryCount(Context ctx, DynamicObjectCollection links)
        {
            // Takes a DynamicObjectCollection, the type BreakDeliveryInspectionFlowDatas returns;
            // this wrapper keeps nothing between the two calls, so passing one result into the
            // other is up to the caller.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.ResetSaleDeliveryCount(ctx, links);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 付款单按照销售订单检查对账单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstRecEntryId"></param>
        /// <param name="lSOFId"></param>
        /// <param name="lstRecFunEntryId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCurrentSORecBillData(Context ctx, List<long> lstRecEntryId, long lSOFId, List<long> lstRecFunEntryId)
        {
            // lSOFId is a single long between two lists; the two List<long> arguments keep their
            // positions, and swapping them would compile.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetCurrentSORecBillData(ctx, lstRecEntryId, lSOFId, lstRecFunEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取销售订单分录Id，通过父级Pkid
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pkid"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrderEntryIdByParentPkId(Context ctx, long pkid, out List<long> orderEntryId)
        {
            // Returns a collection and also fills orderEntryId through out; both come from the one
            // service call, and orderEntryId is assigned before finally runs.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetOrderEntryIdByParentPkId(ctx, pkid, out orderEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 代销流程-处理开启了代销流程的子类型单据，上下游需产生业务关联关系
        /// 代销流程—代销结算与代销出库单业务关系复制
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="datas">单据数据</param>
        /// <param name="bizInfo">业务元数据</param>
        public static void HandleConsignFlowTransaction(Context ctx, DynamicObject[] datas, BusinessInfo bizInfo)
        {
            // datas is an array, not a list, and bizInfo is forwarded with it; the method returns
            // nothing, so failures arrive only as exceptions.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.HandleConsignFlowTransaction(ctx, datas, bizInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取销售订单交货布局Id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <param name="billTable"></param>
        /// <returns></returns>
        public static string GetBillLayoutId(Context ctx, long fid, string billTable)
        {
            // fid and billTable are forwarded, and the returned string comes back without a null
            // check.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetBillLayoutId(ctx, fid, billTable);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns nothing and takes only the bool; the wrapper does not read or compare the
        /// current setting before the call.
        /// </summary>
        public static void ChangedShowRecViewbyParameter(Context ctx, bool isShowRecView)
        {
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                service.ChangedShowRecViewbyParameter(ctx, isShowRecView);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过销售组织获取客户
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="starOrgId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCustomersByStarOrgId(Context ctx, long starOrgId)
        {
            // starOrgId is forwarded unchanged; an id of 0 gets no special treatment here.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetCustomersByStarOrgId(ctx, starOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取收款单列表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="custId">客户Id</param>
        /// <param name="currencyId">币别Id</param>
        /// <param name="orgId">组织Id</param>
        /// <param name="sSettleOrgs">可用结算组织Ids，以";"连接</param>
        /// <param name="lCurrSOFId">当前订单内码</param>
        /// <param name="lstRecEntryId">收款单分录内码</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReceBillListNew(Context ctx, long custId, long currencyId, long orgId, string sSettleOrgs, long lCurrSOFId = 0, List<long> lstRecEntryId = null)
        {
            // lCurrSOFId defaults to 0 and lstRecEntryId to null, so GetReceBillListNew(ctx, c,
            // cur, org, s) forwards (ctx, c, cur, org, s, 0, null); sSettleOrgs is passed as the
            // joined string, without splitting.
            var service = ServiceFactory.GetSaleService2(ctx);
            try
            {
                return service.GetReceBillListNew(ctx, custId, currencyId, orgId, sSettleOrgs, lCurrSOFId, lstRecEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
