// Stand-in for the platform's Kingdee.BOS.Core.SqlBuilder types that src/ passes through.
namespace Kingdee.BOS.Core.SqlBuilder
{
    public class QueryBuilderParemeter { }
}
