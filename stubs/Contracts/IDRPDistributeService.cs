// Stand-in for the application server's IDRPDistributeService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IDRPDistributeService
    {
        DynamicObjectCollection GetDistributeNeedAppData(Context ctx, long channelId);
        DynamicObjectCollection GetDistributeOrderData(Context ctx, long channelId);
        DynamicObjectCollection GetInventoryInfoByMaterials(Context ctx, DynamicObject[] orders, List<long> stockIds);
        DynamicObjectCollection GetNeedAppInfoByEntryId(Context ctx, List<long> entryIds);
        DynamicObjectCollection GetOrderInfoByEntryId(Context ctx, List<long> entryIds);
        IOperationResult ReleaseDistribute(Context ctx, DynamicObjectCollection datas);
    }
}
