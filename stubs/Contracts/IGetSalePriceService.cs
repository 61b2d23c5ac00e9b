// Stand-in for the application server's IGetSalePriceService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.SalePrice;

namespace Kingdee.K3.SCM.Contracts.SalePrice
{
    public interface IGetSalePriceService
    {
        List<GetSalePriceResult> GetSalePrices(Context ctx, GetSalePriceArg[] priceArgs);
        bool IsEnableAutoPrice(Context ctx, long orgId);
    }
}
