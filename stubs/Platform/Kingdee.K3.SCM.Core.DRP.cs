// Stand-in for the platform's Kingdee.K3.SCM.Core.DRP types that src/ passes through.
namespace Kingdee.K3.SCM.Core.DRP
{
    public class ChannelOrg { }
    public class OrderCenterData { }
    public class OrderReqCondition { }
    public class OrderReqData { }
}
