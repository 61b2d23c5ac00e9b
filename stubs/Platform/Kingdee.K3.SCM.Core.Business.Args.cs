// Stand-in for the platform's Kingdee.K3.SCM.Core.Business.Args types that src/ passes through.
namespace Kingdee.K3.SCM.Core.Business.Args
{
    public class WarnSchemeArgs { }
}
