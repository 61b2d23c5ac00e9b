// Stand-in for the application server's ISaleGetPriceAuto service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.Args;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISaleGetPriceAuto
    {
        List<GetPriceArgs> GetSalePriceRustltByAuto(Context ctx, List<GetPriceArgs> priceArgs, bool checkAutoPriceParam);
    }
}
