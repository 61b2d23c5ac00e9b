// Stand-in for the platform's Kingdee.BOS.Core.NetworkCtrl types that src/ passes through.
namespace Kingdee.BOS.Core.NetworkCtrl
{
    public class NetWorkCtrlMonitorInfo { }
}
