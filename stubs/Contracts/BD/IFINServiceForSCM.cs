// Stand-in for the application server's IFINServiceForSCM service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.K3.Core.FIN.HS;

namespace Kingdee.K3.BD.Contracts.FIN
{
    public interface IFINServiceForSCM
    {
        AcctgResultRefreshBill GetAcctgResultRefreshBill(Context ctx, AcctgResultRefreshBill para);
    }
}
