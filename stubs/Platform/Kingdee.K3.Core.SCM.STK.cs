// Stand-in for the platform's Kingdee.K3.Core.SCM.STK types that src/ passes through.
namespace Kingdee.K3.Core.SCM.STK
{
    public class GetInvStockArgs { }
    public class GetInvStockDetailArg { }
    public class LockStockArgs { }
    public class LotTextInfo { }
    public class UnlockStockOperateType { }
}
