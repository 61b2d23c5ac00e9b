// Stand-in for the application server's ISerialService contract of the BD contracts: only the members that src/ calls.
using Kingdee.BOS;

namespace Kingdee.K3.BD.Contracts
{
    public interface ISerialService
    {
        bool IsSerialArchived(Context ctx, string snNumber, long materialMasterId);
    }
}
