// Stand-in for the platform's Kingdee.K3.SCM.Core.SAL types that src/ passes through.
namespace Kingdee.K3.SCM.Core.SAL
{
    public class ExpressNoWriteBackItem4GJ { }
    public class FastPriceResult { }
    public class GetKuaidiBillResult { }
    public class Kuadi100LogisticsQueryParameter { }
    public class Kuaidi100Parameter { }
    public class QueryLatestPriceArgs { }
    public class QuerySalePriceArgs { }
    public class QuoteEvalArgs { }
    public class QuoteEvalAvgProfitResult { }
    public class QuoteEvalPriceResult { }
    public class AutoPushDrawArgs { }
}
