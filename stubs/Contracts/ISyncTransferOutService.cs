// Stand-in for the application server's ISyncTransferOutService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISyncTransferOutService
    {
        Dictionary<long, KeyValuePair<string, string>> GetSKUNumberByBillId(Context ctx, long billId);
        Dictionary<string, string> GetSKUNumberByMaterialNumber(Context ctx, string materialNumber);
        bool UpdateStkTransferOutSyncStatus(Context ctx, string fId, string syncStatus);
    }
}
