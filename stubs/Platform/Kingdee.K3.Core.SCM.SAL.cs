// Stand-in for the platform's Kingdee.K3.Core.SCM.SAL types that src/ passes through.
namespace Kingdee.K3.Core.SCM.SAL
{
    /// <summary>
    /// Empty bodies here, while the platform's versions carry data fields.
    /// </summary>
    public class AutoMatchOutStockParam { }
    public class BomData { }
    public class ColumnField { }
    public class ConsignMatchItemByStock { }
    public class ConsignMatchItemByTransferOption { }
    public class ConsignReturnTransferWriteOffMatchItem { }
    public class ConsignWriteOffQtyWritBackItem { }
    public class CustomerMaterialMappingArgs { }
    public class GetOrderLatestPriceArgs { }
    public class GetOrderPriceArgs { }
    public class NewParentQtyData { }
    public class OutStockReturnWriteOffArgs { }
    public class QueryEstimateProfitEntrys { }
    public class ReCalcSimulateResult { }
    public class SaleSuiteData { }
    public class SimulateResult { }
    public class WriteOffRow4Cost { }
}
