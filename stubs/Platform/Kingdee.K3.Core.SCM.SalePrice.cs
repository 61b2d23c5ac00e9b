// Stand-in for the platform's Kingdee.K3.Core.SCM.SalePrice types that src/ passes through.
namespace Kingdee.K3.Core.SCM.SalePrice
{
    public class GetSalePriceArg { }
    public class GetSalePriceResult { }
}
