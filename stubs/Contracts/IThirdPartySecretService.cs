// Stand-in for the application server's IThirdPartySecretService service contract: only the members that src/ calls.
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IThirdPartySecretService
    {
        string GetPlainText(Context ctx, string cvpKey, string configKey);
    }
}
