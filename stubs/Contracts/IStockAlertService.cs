// Stand-in for the application server's IStockAlertService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockAlertService
    {
        IOperationResult BatchNew(Context ctx, IEnumerable<StockAlertParam> paramList);
    }
}
