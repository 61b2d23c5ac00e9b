// Stand-in for the platform's Kingdee.BOS.Util types that src/ uses.
using System;

namespace Kingdee.BOS.Util
{
    /// <summary>Marks a method that the platform may replace while it runs; it changes nothing here.</summary>
    public class HotUpdateAttribute : Attribute
    {
    }
}
