// Stand-in for the platform's Kingdee.K3.SCM.Core.SPM types that src/ passes through.
namespace Kingdee.K3.SCM.Core.SPM
{
    public class PromotionPolicyMatchData { }
}
