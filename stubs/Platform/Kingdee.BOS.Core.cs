// Stand-in for the platform's Kingdee.BOS.Core types that src/ passes through.
namespace Kingdee.BOS.Core
{
    public class TreeNode { }
}
