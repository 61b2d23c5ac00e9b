// Stand-in for the platform's Kingdee.K3.Core.SCM.CRE types that src/ passes through.
namespace Kingdee.K3.Core.SCM.CRE
{
    public class MonthControl { }
    public class QueryBalArgs { }
}
