// Stand-in for the platform's Kingdee.K3.SCM.DRP.BusinessEntity types that src/ passes through.
namespace Kingdee.K3.SCM.DRP.BusinessEntity
{
    public class PriceListLimitDataItem { }
}
