// Stand-in for the platform's Kingdee.BOS.Core.CommonFilter types that src/ passes through.
namespace Kingdee.BOS.Core.CommonFilter
{
    public class FilterParameter { }
}
