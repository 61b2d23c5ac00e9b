// Stand-in for the application server's IRPMService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.RPM;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IRPMService
    {
        int AddReturnProfitDetailForExp(Context ctx, string[] ids);
        int AddReturnProfitDetailForExp(Context ctx, List<PreResultDetailInfo> list);
        int AddReturnProfitDetailForNotCalc(Context ctx, string[] ids);
        int AddReturnProfitDetailForNotCalc(Context ctx, List<PreResultDetailInfo> list);
        bool CheckSaleDataHasReady(Context ctx, Dictionary<string, object> condition);
        DynamicObjectCollection CountReturnProfitData(Context ctx, Dictionary<string, object> condition);
        DynamicObjectCollection CountSaleData(Context ctx, Dictionary<string, object> condition);
        bool CountToCreateSaleData(Context ctx, Dictionary<string, object> condition);
        string CreateRPStatements(Context ctx, Dictionary<string, object> condition);
        DynamicObjectCollection GetSaleDataFromReady(Context ctx, Dictionary<string, object> condition);
        string GetSaleDataTempTable(Context ctx, Dictionary<string, object> condition);
        int IsAllReturnAccountBalance(Context ctx, string[] ids);
        DynamicObjectCollection QueryRPPolicyByCondition(Context ctx, Dictionary<string, object> condition);
    }
}
