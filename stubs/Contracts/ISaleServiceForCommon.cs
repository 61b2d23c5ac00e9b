// Stand-in for the application server's ISaleServiceForCommon service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.Args;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISaleServiceForCommon
    {
        string GetCustArrRateRptData(Context ctx, CheckCustArrRateRptCondition condition);
        string GetSalCollectRptTableNameAfterBuildData(Context ctx, CheckSalCollectRptCondition condition);
    }
}
