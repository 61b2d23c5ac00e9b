// Stand-in for the application server's IDRPService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.DRP;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IDRPService
    {
        IOperationResult CreateNeedApplication(Context ctx, List<OrderCenterData> datas);
        DynamicObject[] CreateSOByNeedApp(Context ctx, ListSelectedRowCollection selectRows, string billTypeId);
        void DeleteChannelNetwork(Context ctx, ListSelectedRowCollection selectRows);
        long GetDefaultPriceListIdFromDistributionNetwork(Context ctx, long requestChannelId, long supplyChannelId, long currencyId);
        DynamicObjectCollection GetStructChannelCollection(Context ctx);
        IOperationResult ReleaseOrder(Context ctx, List<OrderCenterData> datas);
        void SaveOrderCenter(Context ctx, List<OrderCenterData> datas);
        List<string> ValidateF7ReqChannel(Context ctx, long supplyChannelOrgId, long channelSupplyId, string[] reqChannelIds);
    }
}
