// Stand-in for the application server's IStockInitService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockInitService
    {
        List<StockOrgOperateResult> InvInitOpenClose(Context ctx, List<long> stockOrgIds, bool isOpen);
    }
}
