// Stand-in for the application server's IFINServiceForCommon service contract: only the members that src/ calls.
using System;
using Kingdee.BOS;

namespace Kingdee.K3.BD.Contracts.FIN
{
    public interface IFINServiceForCommon
    {
        decimal GetExchangeBusRate(Context ctx, long iCurrencyFromID, long iCurrencyToID, long iRateTypeID, DateTime RateDate);
    }
}
