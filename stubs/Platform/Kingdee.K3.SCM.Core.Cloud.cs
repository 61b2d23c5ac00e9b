// Stand-in for the platform's Kingdee.K3.SCM.Core.Cloud types that src/ passes through.
namespace Kingdee.K3.SCM.Core.Cloud
{
    public class Pur_BusinessAnalysisData { }
    public class Pur_ChartOrderData { }
    public class Pur_ChartSupplierData { }
    public class Pur_WaitingDoData { }
    public class Sal_BusinessAnalysisData { }
    public class Sal_ChartOrderData { }
    public class Sal_ChartProfitData { }
    public class Sal_WaitingDoData { }
    public class WaitingDoMessage { }
}
