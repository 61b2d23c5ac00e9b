// Stand-in for the application server's ISaleControlService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.Args;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISaleControlService
    {
        string GetSalerFilterSql(Context ctx, SalCtrlArgs salCtrlArgs);
    }
}
