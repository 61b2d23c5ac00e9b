// Stand-in for the platform's Kingdee.BOS.Core.List types that src/ passes through.
namespace Kingdee.BOS.Core.List
{
    public class ListSelectedRowCollection { }
}
