// Stand-in for the platform's Kingdee.BOS.Orm.Metadata.DataEntity types that src/ passes through.
namespace Kingdee.BOS.Orm.Metadata.DataEntity
{
    public class DynamicObjectType { }
}
