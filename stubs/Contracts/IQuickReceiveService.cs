// Stand-in for the application server's IQuickReceiveService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IQuickReceiveService
    {
        string QuickReceiveByOrderNO(Context ctx, List<long> orderIdList);
        string QuickReceiveByOrderNOAndMaterial(Context ctx, List<long> orderIdList, long materialId);
        string QuickReceiveBySupplierAndMaterial(Context ctx, long supplier, long materialId);
    }
}
