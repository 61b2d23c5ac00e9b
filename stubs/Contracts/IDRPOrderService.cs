// Stand-in for the application server's IDRPOrderService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.DRP;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IDRPOrderService
    {
        void CalculateOrder(Context ctx, OrderReqCondition condition);
        string CalculateOrder4ReOrder(Context ctx, long supplyChannelId, List<OrderReqCondition> reqConditions);
        DynamicObjectCollection CalculateOrderWithResult(Context ctx, OrderReqCondition condition);
        DynamicObjectCollection GetChannelStockInfo(Context ctx, long channelId);
        OrderReqCondition GetCurrentLastReqCondition(Context ctx, long channelId);
        DynamicObjectCollection GetInTransData(Context ctx, OrderReqCondition condition);
        List<OrderCenterData> GetOrderCenterData(Context ctx, string[] ids);
        List<OrderCenterData> GetOrderCenterDataByChannelId(Context ctx, List<long> channelIds);
        OrderReqCondition GetOrderFitlerByCenterId(Context ctx, string id);
        DynamicObjectCollection GetReqData(Context ctx, OrderReqCondition condition);
        List<OrderReqData> GetReqOrderData(Context ctx, OrderReqCondition condition);
        DynamicObjectCollection GetStockData(Context ctx, OrderReqCondition condition);
    }
}
