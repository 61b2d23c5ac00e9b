/*
 * Exposes rebate and margin operations as static methods. Each method fetches a back-end service
 * for the given context, passes its arguments to the matching method on that service and returns
 * the result unchanged. Policy queries, sales data statistics, temp tables, statement creation and
 * writing rebate result details go to IRPMService. Account balance updates, settlement checks,
 * balance rules and rebate balance queries go to IRPMAccountBalanceService. Every method opens its
 * own service and closes it in a finally block, so no service instance or other state is shared
 * between calls, and the helper enforces no order among them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.SCM.RPM;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 返利保证金服务类
    /// </summary>
    public class RPMServiceHelper
    {
        /// <summary>
        /// 查询有效的返利政策记录集
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="condition">查询条件(以字典的方式传入查询参数)</param>
        /// <returns></returns>
        public static DynamicObjectCollection QueryRPPolicyByCondition(Context ctx, Dictionary<string, object> condition)
        {
            // The service is fetched before the try block, so if GetService throws, the finally
            // never runs and CloseService is never called on an unassigned variable. The same ctx
            // is passed again on the call because the service methods take it as a parameter.
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                // The condition dictionary goes through as is. This helper does no checking of
                // keys or of null or empty input, so those cases are left to the service.
                return service.QueryRPPolicyByCondition(ctx, condition);
            }
            finally
            {
                // Runs whether the call returns or throws, so the service is released on both
                // paths while any exception still reaches the caller unchanged.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes the condition dictionary to the service's CountSaleData and returns the record
        /// collection it yields, releasing the service afterwards.
        /// </summary>
        public static DynamicObjectCollection CountSaleData(Context ctx, Dictionary<string, object> condition)
        {
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.CountSaleData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the string the service produces from the condition. The helper itself does not
        /// build, read or drop any temporary table.
        /// </summary>
        public static string GetSaleDataTempTable(Context ctx, Dictionary<string, object> condition)
        {
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.GetSaleDataTempTable(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// Forwards to CountReturnProfitData on IRPMService with the same condition and returns its
        /// collection unchanged.
        /// </summary>
        public static DynamicObjectCollection CountReturnProfitData(Context ctx, Dictionary<string, object> condition)
        {
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.CountReturnProfitData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Hands the condition to the service's CreateRPStatements and returns its string result as
        /// is. The helper does not read or check that string.
        /// </summary>
        public static string CreateRPStatements(Context ctx, Dictionary<string, object> condition)
        {
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.CreateRPStatements(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Like CheckSaleDataHasReady and CountToCreateSaleData below, it takes a condition
        /// dictionary. The helper enforces no order among these calls, since each opens and closes
        /// its own service.
        /// </summary>
        public static DynamicObjectCollection GetSaleDataFromReady(Context ctx, Dictionary<string, object> condition)
        {
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.GetSaleDataFromReady(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the boolean from the service's CheckSaleDataHasReady unchanged. If the service
        /// throws, the exception propagates instead of a false result.
        /// </summary>
        public static bool CheckSaleDataHasReady(Context ctx, Dictionary<string, object> condition)
        {
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.CheckSaleDataHasReady(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's boolean result, and the service is closed before control returns
        /// to the caller.
        /// </summary>
        public static bool CountToCreateSaleData(Context ctx, Dictionary<string, object> condition)
        {
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.CountToCreateSaleData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返利单/保证金单保存时写入返利结果明细表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ids">返利单内码串</param>
        /// <returns></returns>
        public static int AddReturnProfitDetailForExp(Context ctx, string[] ids)
        {
            // Passing ids as a string array selects the array overload of the service's
            // AddReturnProfitDetailForExp. The List<PreResultDetailInfo> method of the same name
            // below reaches the service's list overload instead.
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.AddReturnProfitDetailForExp(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返利单/保证金单保存时写入返利结果明细表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ids">返利单内码串</param>
        /// <returns></returns>
        public static int AddReturnProfitDetailForNotCalc(Context ctx, string[] ids)
        {
            // Same shape as the array overload of AddReturnProfitDetailForExp, but it forwards the
            // ids to AddReturnProfitDetailForNotCalc. The int result is returned without
            // interpretation.
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.AddReturnProfitDetailForNotCalc(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 费率调整单保存时写返利明细
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="list">返利明细</param>
        /// <returns></returns>
        public static int AddReturnProfitDetailForExp(Context ctx, List<PreResultDetailInfo> list)
        {
            // Overload resolution on the list type routes this call to the service's list-based
            // AddReturnProfitDetailForExp rather than the id-array one.
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.AddReturnProfitDetailForExp(ctx, list);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 费率调整单保存时写返利明细
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="list">返利明细</param>
        /// <returns></returns>
        public static int AddReturnProfitDetailForNotCalc(Context ctx, List<PreResultDetailInfo> list)
        {
            // The helper neither copies nor checks the detail list before forwarding it to the
            // list overload of AddReturnProfitDetailForNotCalc.
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.AddReturnProfitDetailForNotCalc(ctx, list);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断返利单计入截止日期之前的返利是否有余额 
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ids">返利单内码串</param>
        /// <returns></returns>
        public static int IsAllReturnAccountBalance(Context ctx, string[] ids)
        {
            // The int result is returned as the service gives it. The helper attaches no meaning
            // to particular values.
            IRPMService service = ServiceFactory.GetService<IRPMService>(ctx);
            try
            {
                return service.IsAllReturnAccountBalance(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

       

        /// <summary>
        /// 更新账户余额明细记录的已结算金额
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="doc">调整记录集</param>
        /// <returns></returns>
        public static int UpdateBalanceForAdjust(Context ctx, DynamicObjectCollection doc)
        {
            // From here on, the methods use IRPMAccountBalanceService instead of IRPMService, each
            // still opening and closing its own instance per call.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                // Passes doc straight through. Any change the service makes to its entries is not
                // inspected here.
                return service.UpdateBalanceForAdjust(ctx,doc);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返利核销时更新台账余额
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ids">返利单内码串</param>
        /// <param name="sign">收款或付款标志</param>
        /// <returns></returns>
        public static int UpdateBalanceForSettlement(Context ctx, string[] ids, string sign)
        {
            // The sign string is forwarded unchanged together with the ids. The helper does not
            // check which values it holds.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.UpdateBalanceForSettlement(ctx, ids, sign);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断返利台账内码列表中是否存在已经核销的记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ids">返利台账内码集</param>
        /// <returns>已经核销的返利台账内码集</returns>
        public static string[] GetHasSettlementForBalance(Context ctx, string[] ids)
        {
            // Returns the id array the service reports. The helper does not compare it with the
            // input or replace a null result.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.GetHasSettlementForBalance(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 更新产品报价单时后更新账户余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="rpRecordList"></param>
        /// <returns></returns>
        public static int UpdateBalanceForCPSaleOrder(Context ctx, List<ReturnProfitRecordInfo> rpRecordList)
        {
            // Forwards the rebate record list to the service's UpdateBalanceForCPSaleOrder. The
            // two methods below take the same list type but call separate service methods.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.UpdateBalanceForCPSaleOrder(ctx, rpRecordList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same pattern, routed to the service's UpdateBalanceForBBCOrder, and the int result is
        /// returned unread.
        /// </summary>
        public static int UpdateBalanceForBBCOrder(Context ctx, List<ReturnProfitRecordInfo> rpRecordList)
        {
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.UpdateBalanceForBBCOrder(ctx, rpRecordList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same pattern, routed to the service's UpdateBalanceForBizBill.
        /// </summary>
        public static int UpdateBalanceForBizBill(Context ctx, List<ReturnProfitRecordInfo> rpRecordList)
        {
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.UpdateBalanceForBizBill(ctx, rpRecordList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #region 台账业务校验


        /// <summary>
        /// 获取销售组织下对应的台账规则
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <param name="customerId"></param>
        /// <returns></returns>

        public static DynamicObjectCollection GetAccountBalanceRule(Context ctx, List<long> orgList, long customerId)
        {
            // Both the organisation id list and the single customer id go to the service as given.
            // An empty list is not short-circuited here.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.GetAccountBalanceRule(ctx, orgList, customerId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        #endregion

        /// <summary>
        /// 根据条件查询返利余额列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public static DynamicObjectCollection QueryRebateBalanceList(Context ctx, List<RPRecordInfo> conditions)
        {
            // The list of RPRecordInfo conditions is forwarded without filtering, and the
            // resulting collection comes back unchanged.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.QueryRebateBalanceList(ctx, conditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 指定物料使用返利
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="balanceRuleEntryId"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public static DynamicObjectCollection QueryRebateAppointedMatList(Context ctx, long balanceRuleEntryId, List<RPRecordInfo> conditions)
        {
            // balanceRuleEntryId is passed ahead of the conditions, in the same order the service
            // method takes them.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.QueryRebateAppointedMatList(ctx,balanceRuleEntryId, conditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 指定客户返利单使用返利
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="balanceRuleEntryId"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public static DynamicObjectCollection QueryRebateCustomerMatList(Context ctx, long balanceRuleEntryId, List<RPRecordInfo> conditions)
        {
            // Mirrors QueryRebateAppointedMatList but calls the service's
            // QueryRebateCustomerMatList with the same two arguments.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.QueryRebateCustomerMatList(ctx, balanceRuleEntryId, conditions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// Has no return value, so a caller learns of failure only through an exception from the
        /// service. The finally still closes the service in that case.
        /// </summary>
        public static void ReleaseRebateTrace(Context ctx, string formId, List<long> lstNoticeEId)
        {
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                service.ReleaseRebateTrace(ctx, formId, lstNoticeEId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新返利台账余额[返利/保证金/出货费率调整单]
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="ids"></param>
        /// <param name="updateBalanceSrcType"></param>
        /// <param name="operateCode"></param>
        public static void UpdateBalanceForBizOperation(Context ctx, string formId, long[] ids, string updateBalanceSrcType, string operateCode = " ")
        {
            // operateCode defaults to a single space rather than null, so callers that omit it
            // still pass a non-null string to the service.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                service.UpdateBalanceForBizOperation(ctx, formId, ids, updateBalanceSrcType, operateCode);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

        }


        /// <summary>
        /// 检测是否启用返利：启用返回true
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool CheckIsUseRebate(Context ctx)
        {
            // Asks the service on every call. The result is not cached here, so each call opens
            // and closes a new service.
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                return service.CheckIsUseRebate(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新精确台账余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="lstOrderEIds"></param>
        public static void UpdateBalanceForAlterOrder(Context ctx, string formId, List<long> lstOrderEIds)
        {
            IRPMAccountBalanceService service = ServiceFactory.GetService<IRPMAccountBalanceService>(ctx);
            try
            {
                // The form id and entry id list are forwarded as given. Nothing is returned, so
                // only an exception signals a failure.
                service.UpdateBalanceForAlterOrder(ctx, formId, lstOrderEIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
