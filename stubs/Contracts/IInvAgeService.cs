// Stand-in for the application server's IInvAgeService service contract: only the members that src/ calls.
using System;
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IInvAgeService
    {
        void DoInvAgeAnalize(Context ctx, long taskId);
        DateTime GetSchemeQueryDate(Context ctx, long schemeId);
        DateTime GetSchemeTaskQueryDate(Context ctx, long schemeId);
        DateTime GetTimeRuleDate(Context ctx, string timeRule);
    }
}
