// Stand-in for the application server's IOrderDeliveryArrService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IOrderDeliveryArrService
    {
        DynamicObjectCollection getAllBillType(Context ctx);
        DynamicObjectCollection getOrderDeliveryArrData(Context ctx, string where);
        DynamicObjectCollection getOrderDeliveryArrData(Context ctx, long lOrgId, string where);
        DynamicObjectCollection getOrderDeliveryArrData(Context ctx, string sysDate, string exePlan, string where);
        DynamicObjectCollection getOrderDepDetailData(Context ctx, string sysDate);
    }
}
