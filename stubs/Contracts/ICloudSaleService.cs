// Stand-in for the application server's ICloudSaleService service contract: only the members that src/ calls.
using System;
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ICloudSaleService
    {
        decimal GetSaleAllAmout(Context ctx, long orgId, DateTime startDate, DateTime endDate);
        decimal GetSaleGrossProfit(Context ctx, long orgId, DateTime startDate, DateTime endDate);
        decimal GetSaleReturnMoney(Context ctx, long orgId, DateTime startDate, DateTime endDate);
        int GetWaitingAuditOrderCount(Context ctx, long orgId);
        int GetWaitingCollectMoneyCount(Context ctx, long orgId, DateTime dateTime);
        int GetWaitingDeliverGoodsOrdersCount(Context ctx, long orgId, DateTime dateTime);
        int GetWaitingSaleReturnCount(Context ctx, long orgId);
    }
}
