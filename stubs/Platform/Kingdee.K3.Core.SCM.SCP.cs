// Stand-in for the platform's Kingdee.K3.Core.SCM.SCP types that src/ passes through.
namespace Kingdee.K3.Core.SCM.SCP
{
    public class SCPUserInfo { }
    public class SCPYunUserInfo { }
}
