// Stand-in for the platform's Kingdee.BOS.JSON types that src/ passes through.
namespace Kingdee.BOS.JSON
{
    public class JSONArray { }
    public class JSONObject { }
    public class KDObjectConverter { }
}
