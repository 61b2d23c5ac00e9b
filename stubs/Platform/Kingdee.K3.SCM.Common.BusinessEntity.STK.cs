// Stand-in for the platform's Kingdee.K3.SCM.Common.BusinessEntity.STK types that src/ passes through.
namespace Kingdee.K3.SCM.Common.BusinessEntity.STK
{
    public class InvQueryRetRecord { }
    public class InvQueryRetRecordExt { }
    public class OwnerRelateStockOrg { }
    public class PreGenSeriaslInfo { }
    public class STK_CycleCountPlanABC { }
    public class STK_Inventory { }
    public class SerialConvertResult { }
    public class StockAlertParam { }
}
