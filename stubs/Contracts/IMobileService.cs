// Stand-in for the application server's IMobileService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.JSON;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IMobileService
    {
    }
}
