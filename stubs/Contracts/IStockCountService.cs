// Stand-in for the application server's IStockCountService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockCountService
    {
        DynamicObjectCollection GetCountSepBillItem(Context ctx, string countType);
        DynamicObjectCollection GetCountSortItem(Context ctx, string countType);
        bool GetDateBackInputUpQty(Context ctx, long fId, long orgId);
    }
}
