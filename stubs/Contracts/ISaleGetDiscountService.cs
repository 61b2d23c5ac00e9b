// Stand-in for the application server's ISaleGetDiscountService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.Args;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISaleGetDiscountService
    {
        List<DiscountResult> GetSaleDiscountByAuto(Context ctx, List<GetDiscountArgs> discountArg, bool para_GetSaleDiscountDirectly, long saleOrgId, bool para_SOAutoManualPrice);
        List<DiscountResult> GetSaleDiscountByMannul(Context ctx, DiscountArgs discountArg);
    }
}
