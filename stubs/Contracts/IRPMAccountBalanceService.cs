// Stand-in for the application server's IRPMAccountBalanceService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.RPM;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IRPMAccountBalanceService
    {
        bool CheckIsUseRebate(Context ctx);
        DynamicObjectCollection GetAccountBalanceRule(Context ctx, List<long> orgList, long customerId);
        string[] GetHasSettlementForBalance(Context ctx, string[] ids);
        DynamicObjectCollection QueryRebateAppointedMatList(Context ctx, long balanceRuleEntryId, List<RPRecordInfo> conditions);
        DynamicObjectCollection QueryRebateBalanceList(Context ctx, List<RPRecordInfo> conditions);
        DynamicObjectCollection QueryRebateCustomerMatList(Context ctx, long balanceRuleEntryId, List<RPRecordInfo> conditions);
        void ReleaseRebateTrace(Context ctx, string formId, List<long> lstNoticeEId);
        int UpdateBalanceForAdjust(Context ctx, DynamicObjectCollection doc);
        void UpdateBalanceForAlterOrder(Context ctx, string formId, List<long> lstOrderEIds);
        int UpdateBalanceForBBCOrder(Context ctx, List<ReturnProfitRecordInfo> rpRecordList);
        int UpdateBalanceForBizBill(Context ctx, List<ReturnProfitRecordInfo> rpRecordList);
        void UpdateBalanceForBizOperation(Context ctx, string formId, long[] ids, string updateBalanceSrcType, string operateCode);
        int UpdateBalanceForCPSaleOrder(Context ctx, List<ReturnProfitRecordInfo> rpRecordList);
        int UpdateBalanceForSettlement(Context ctx, string[] ids, string sign);
    }
}
