// Stand-in for the platform's Kingdee.K3.Core.SCM.Mobile types that src/ passes through.
namespace Kingdee.K3.Core.SCM.Mobile
{
    public class MobConfig { }
}
