// Stand-in for the platform's Kingdee.BOS.Orm.DataEntity types that src/ passes through.
namespace Kingdee.BOS.Orm.DataEntity
{
    public class DynamicObject { }
    public class DynamicObjectCollection { }
}
