// Stand-in for the application server's IMisBillService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IMisBillService
    {
        bool UpdateMisCellaneousRefAmount(Context ctx, List<long> Ids);
        bool UpdateMisDeliveryRefAmount(Context ctx, List<long> Ids);
    }
}
