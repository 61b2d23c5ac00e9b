// Stand-in for the platform's Kingdee.K3.Core.SCM.STK.SP types that src/ passes through.
namespace Kingdee.K3.Core.SCM.STK.SP
{
    public class SPInstockPickInfo { }
}
