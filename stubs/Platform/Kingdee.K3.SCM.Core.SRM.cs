// Stand-in for the platform's Kingdee.K3.SCM.Core.SRM types that src/ passes through.
namespace Kingdee.K3.SCM.Core.SRM
{
    public class SRMParamInfo { }
    public class SyncSuccessArgs { }
}
