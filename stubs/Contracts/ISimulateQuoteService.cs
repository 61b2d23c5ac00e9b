// Stand-in for the application server's ISimulateQuoteService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.SAL;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISimulateQuoteService
    {
        SimulateResult CreateSimulateQuotePrice(Context ctx, SimulateParameter sparam);
        List<DynamicObject> CreateSimulateQuotePriceNew(Context ctx, SimulateParameter sparam);
        bool ForbidSimSalStandardExchangeRate(Context ctx, List<long> args);
        int GetFPriorityNumberMax(Context ctx, long matId);
        bool IsSameFPriorityNumber(Context ctx, long matId, int priorityNum, string billNo);
        ReCalcSimulateResult ReCalculateSimulateData(Context ctx, ReCalcSimulateParameter args);
        SimulateResult SaveSimulateQuoteBills(Context ctx, SimulateParameter args, List<DynamicObject> simulateQuoteBills);
        bool UnForbidSimSalStandardExchangeRate(Context ctx, List<long> args);
    }
}
