// Stand-in for the platform's Kingdee.K3.Core.SCM.IOS types that src/ passes through.
namespace Kingdee.K3.Core.SCM.IOS
{
    /// <summary>
    /// Empty here; the platform's versions carry data fields.
    /// </summary>
    public class GetCostPriceArgs { }
    public class IOSBizInnerBillInfo { }
    public class IOSCheckInnerParam { }
    public class IOSCheckInnerResult { }
    public class IOSCloseAccountCheckParam { }
    public class IOSCloseAccountCheckResult { }
    public class IOSCreateInnerResult { }
    public class IOSCreateResult { }
    public class IOSGetPriceItem { }
    public class IOSGetPriceResultItem { }
    public class IOSSettleParams { }
    public class SettlementConfig { }
    public class SettlementPrice { }
}
