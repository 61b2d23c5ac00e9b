// Stand-in for the platform's Kingdee.BOS.Core.Metadata.ConvertElement.ServiceArgs types that src/ passes through.
namespace Kingdee.BOS.Core.Metadata.ConvertElement.ServiceArgs
{
    public class PushArgs { }
}
