// Stand-in for the platform's Kingdee.K3.SCM.Core.CRE types that src/ passes through.
namespace Kingdee.K3.SCM.Core.CRE
{
    public class ReCalCreditData { }
    public class ReCalParam { }
    public class ReCalResult { }
}
