// Stand-in for the application server's IMobileService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.JSON;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IMobileService
    {
        JSONObject GetPricePolicy(Context ctx, long acctId);
        JSONObject InventorySearch(Context ctx, long acctId, string keyWord, int from, int to);
        JSONObject NewSellPrice(Context ctx, long policyID, JSONArray items, int from, int to);
        JSONObject OwnersSearch(Context ctx, long acctId, string materialNo, string warehouseId);
        JSONObject SellPriceDetail(Context ctx, long policyID, string materialNo, int from, int to);
    }
}
