// Stand-in for the platform's Kingdee.K3.SCM.Core.PUR types that src/ passes through.
namespace Kingdee.K3.SCM.Core.PUR
{
    public class AssortReqHistoryArg { }
    public class PayBillInfo { }
}
