// Stand-in for the platform's Kingdee.K3.Core.SCM types that src/ passes through.
namespace Kingdee.K3.Core.SCM
{
    public class OrderVersion { }
}
