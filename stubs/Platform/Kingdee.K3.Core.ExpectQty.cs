// Stand-in for the platform's Kingdee.K3.Core.ExpectQty types that src/ passes through.
namespace Kingdee.K3.Core.ExpectQty
{
    public class ExpectQtySystemParameter
    {
        public class AvaSysArg { }
    }
    public class ExpectQtyQueryParameter { }
    public class GetExpectQtyArgs { }
    public class GetExpectQtyResult { }
    public class QueryBaseArgs { }
}
