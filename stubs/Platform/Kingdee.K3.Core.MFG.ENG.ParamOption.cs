// Stand-in for the platform's Kingdee.K3.Core.MFG.ENG.ParamOption types that src/ passes through.
namespace Kingdee.K3.Core.MFG.ENG.ParamOption
{
    public class MemBomExpandOption { }
    public class MemBomExpandOption_ForPSV { }
}
