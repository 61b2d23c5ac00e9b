// Stand-in for the platform's Kingdee.K3.Core.SCM.Args types that src/ passes through.
namespace Kingdee.K3.Core.SCM.Args
{
    /// <summary>
    /// Empty here, so they can only be passed along; the platform's versions carry the fields its
    /// services read and fill.
    /// </summary>
    public class CheckCustArrRateRptCondition { }
    public class CheckSalCollectRptCondition { }
    public class CodeAppResult { }
    public class DiscountArgs { }
    public class DiscountDetailResult { }
    public class DiscountResult { }
    public class GetDiscountArgs { }
    public class GetInvStockResult { }
    public class GetPriceArgs { }
    public class LockStockOption { }
    public class MaterialAffectPriceAuxProArgPackage { }
    public class POHistoryPriceArgsPackage { }
    public class POHistoryPriceResultsPackage { }
    public class PriceArgs { }
    public class PriceResult { }
    public class PurOrgArgs { }
    public class PurPriceArgs { }
    public class PurPriceArgsPackage { }
    public class PurPriceResult { }
    public class PurReferPriceArg { }
    public class PurReferPriceResult { }
    public class PurReqMergeOrSplitResult { }
    public class PurchasePriceAnalyzeFilterArgs { }
    public class QuotePurPriceResult { }
    public class ReCalcSimulateParameter { }
    public class SalCtrlArgs { }
    public class SimulateParameter { }
    public class SqlParam { }
    public class KuaiDi100Result { }
}
