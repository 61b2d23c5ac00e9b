// Stand-in for the application server's IStockCheckService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockCheckService
    {
        void DeleteOrgCheckingInfo(Context ctx, List<long> orgIds);
        List<StockOrgOperateResult> StockCheck(Context ctx, List<long> stockOrgIds, List<string> materialNumbers, bool recordMidData, bool cleanReleaseLink);
    }
}
