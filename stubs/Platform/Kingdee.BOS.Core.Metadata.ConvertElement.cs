// Stand-in for the platform's Kingdee.BOS.Core.Metadata.ConvertElement types that src/ passes through.
namespace Kingdee.BOS.Core.Metadata.ConvertElement
{
    public class ConvertArgs { }
    public class ConvertRuleElement { }
}
