// Stand-in for the platform's Kingdee.BOS.Resource: the platform's resource manager, with no other languages here.
namespace Kingdee.BOS.Resource
{
    public enum SubSystemType
    {
        SCM
    }

    public static class ResManager
    {
        /// <summary>Returns the text as it is: the stand-in holds no translations.</summary>
        public static string LoadKDString(string text, string id, SubSystemType subSystem, params object[] args)
        {
            return text;
        }
    }
}
