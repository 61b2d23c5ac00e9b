// Stand-in for the platform's Kingdee.BOS types that src/ passes through.
namespace Kingdee.BOS
{
    public class Context { }
}
