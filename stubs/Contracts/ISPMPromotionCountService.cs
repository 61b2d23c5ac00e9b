// Stand-in for the application server's ISPMPromotionCountService service contract: only the members that src/ calls.
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISPMPromotionCountService
    {
        int CountPromotion(Context ctx);
    }
}
