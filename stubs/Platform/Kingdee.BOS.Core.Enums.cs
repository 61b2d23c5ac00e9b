// Stand-in for the platform's Kingdee.BOS.Core.Enums types that src/ passes through.
namespace Kingdee.BOS.Core.Enums
{
    public class BOSEnums
    {
        public enum Enu_BillStatus { }

        public enum Enu_OrgFuncs { }
    }
}
