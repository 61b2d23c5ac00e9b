// Stand-in for the platform's Kingdee.BOS.Orm types that src/ passes through.
namespace Kingdee.BOS.Orm
{
    public class OperateOption { }
}
