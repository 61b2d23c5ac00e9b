// Stand-in for the application server's ISPMApplyService service contract: only the members that src/ calls.
using System;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISPMApplyService
    {
        DynamicObjectCollection GetHistoryCost(Context ctx, string saleOrgIds, DateTime dateFrom, DateTime dateTo);
        DynamicObjectCollection GetSPMApplyAPAmount(Context ctx, long id);
        DynamicObjectCollection GetSPMApplyARAmount(Context ctx, long id);
        DynamicObjectCollection GetSPMApplyMatSaleQty(Context ctx, long id);
        DynamicObjectCollection GetSPMApplyOrgSaleAmount(Context ctx, long id);
        DynamicObjectCollection GetSPMApplyPMatSaleQty(Context ctx, long id);
    }
}
