// Stand-in for the application server's ISFMApiCommonService service contract: only the members that src/ calls.
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISFMApiCommonService
    {
        void UpdateApiConfig(Context ctx, string data);
    }
}
