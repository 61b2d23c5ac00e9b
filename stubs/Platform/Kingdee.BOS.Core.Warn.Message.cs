// Stand-in for the platform's Kingdee.BOS.Core.Warn.Message types that src/ passes through.
namespace Kingdee.BOS.Core.Warn.Message
{
    public class WarnMessageDataKeyValue { }
}
