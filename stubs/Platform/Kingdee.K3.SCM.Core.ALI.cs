// Stand-in for the platform's Kingdee.K3.SCM.Core.ALI types that src/ passes through.
namespace Kingdee.K3.SCM.Core.ALI
{
    public class AliOrgDataPackage { }
    public class AliPostDataPackage { }
    public class AliPriceDataPackage { }
    public class AliPriceUpdateDataPackage { }
}
