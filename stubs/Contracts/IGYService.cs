// Stand-in for the application server's IGYService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IGYService
    {
        DynamicObjectCollection GetExcludeGyData(Context ctx, string type);
        bool SaveGYExludeShopInfo(Context ctx, List<DynamicObject> dyoc);
        bool SaveGYExludeStockInfo(Context ctx, List<DynamicObject> dyoc);
        bool SaveNotSyncFeeShopInfo(Context ctx, List<DynamicObject> dyoc);
    }
}
