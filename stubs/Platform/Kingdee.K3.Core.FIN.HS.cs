// Stand-in for the platform's Kingdee.K3.Core.FIN.HS types that src/ passes through.
namespace Kingdee.K3.Core.FIN.HS
{
    public class AcctgResultRefreshBill { }
}
