// Stand-in for the application server's IDRPNeedProcessService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IDRPNeedProcessService
    {
        void GetNeedAndSupplyBillData(Context ctx, long currentOrgID);
        void GetNeedAndSupplyBillData(Context ctx, string selectOrgIds);
        IOperationResult ProcessBill(Context ctx, List<DynamicObject> billData);
    }
}
