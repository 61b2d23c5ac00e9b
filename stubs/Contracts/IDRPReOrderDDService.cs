// Stand-in for the application server's IDRPReOrderDDService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IDRPReOrderDDService
    {
        void ExecuteImmediately(Context ctx, long ddID);
        DynamicObjectCollection GetCaculateDetail(Context ctx, string fddexecuid, string suppchannelid);
        DynamicObjectCollection GetCaculateResult(Context ctx, string ddid, string[] suppchannelids);
        DynamicObjectCollection GetReOrderDDSigle(Context ctx, long ddid);
    }
}
