// Stand-in for the platform's Kingdee.K3.Core.SCM.PUR types that src/ passes through.
namespace Kingdee.K3.Core.SCM.PUR
{
    public class PurchaseOrderChangeFlagEnum
    {
        /// <summary>
        /// Memberless here, unlike the platform's enum, which names its flags.
        /// </summary>
        public enum ChangeFlag { }
    }
    public class PurContractChangeCommon { }
    public class PurOrderRiskConfig { }
    public class PurQuotaOrderInfo { }
    public class PurQuotaReqDataInfo { }
    public class PurQuotaResult { }
    public class PurReqAllocateSupplierParam { }
    public class QuotaCustomFields { }
    public class QuotaOrderInfo { }
    public class ReconciliationArgs { }
    public class SupplierForbidFreezeArg { }
}
