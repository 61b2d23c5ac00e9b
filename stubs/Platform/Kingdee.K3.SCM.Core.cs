// Stand-in for the platform's Kingdee.K3.SCM.Core types that src/ passes through.
namespace Kingdee.K3.SCM.Core
{
    public class OrgInfo { }
}
