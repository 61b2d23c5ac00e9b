// Stand-in for the application server's IPurSupplyService service contract: only the members that src/ calls.
using System.Data;
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IPurSupplyService
    {
        DataTable GetAuxPty(Context context, int orgid, int Userid, int FlocateId, bool IsEnter);
        DataTable GetAuxPty(Context context, long[] materialidArray, int FlocateId);
        DataTable GetAuxPtyType(Context context, int orgid, int Userid, int FlocateId, bool IsEnter);
        DataTable GetAuxPtyType(Context context, long[] materialidArray, int FlocateId);
        DataTable GetIdNoResult(Context context);
        DataTable GetSalePrice(Context context, int orgid, int Userid, bool IsEnter);
        DataTable GetSalePrice(Context context, long[] materialidArray);
        IDataReader GetSupplyMaterial(Context context, int FuserId, int orgId, int LocateId, int count, bool IsEnter);
        IDataReader GetSupplyMaterialByPerson(Context context, int FuserId, int orgId, long[] materialidArray, int LocateId, bool IsEnter);
        IDataReader GetSupplyMaterialByPerson(Context context, long[] materialidArray, int LocateId);
        DataTable GetUserId(Context context);
        void InsertMasterData(Context context, long FId, int limit, int locate, int orgid);
        void InsertMasterDataByPerson(Context context, long FId, int locate, int userId, long[] FMaterialidArray, int orgid, string orgName, bool IsEnter);
    }
}
