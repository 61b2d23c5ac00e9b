// Stand-in for the platform's Kingdee.BOS.Core.Metadata.EntityElement types that src/ passes through.
namespace Kingdee.BOS.Core.Metadata.EntityElement
{
    public class Entity { }
}
