// Stand-in for the application server's IStockCycleCountService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockCycleCountService
    {
        OperateResultCollection GenerateCycleCountTable(Context ctx, DynamicObject[] dyPlans, OperateResultCollection results);
        OperateResultCollection GenerateCycleCountTable(Context ctx, long[] planIds);
        bool GetBackUpQty(Context ctx, long fId, long orgId);
        List<string> GetMaterialABCGroup(Context ctx, FilterParameter filterPara, string sTmpTable);
        List<STK_CycleCountPlanABC> LoadABCGroupData(Context ctx, long lABCGroupId);
        List<STK_CycleCountPlanABC> LoadMatGroupData(Context ctx, long lABCGroupId);
        void StartStopCycleCountAutoPlan(Context ctx, long[] planIds, bool start);
    }
}
