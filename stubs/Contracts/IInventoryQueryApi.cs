// Stand-in for the application server's IInventoryQueryApi service contract: only the members that src/ calls.
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IInventoryQueryApi
    {
        string GetInventoryData(Context ctx, string paramJson, bool IsEnableWebApiPermission);
    }
}
