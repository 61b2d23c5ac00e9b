// Stand-in for the application server's IMaterialABCGroupService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IMaterialABCGroupService
    {
        void ConvertDataFormTmpTable(Context ctx, string tbName, long billID);
        string CreatePgTmpTable(Context ctx);
        void DeleteGroupByNo(Context ctx, string tbName, string groupNo);
        void DropTmpTable(Context ctx, string tbName);
        DynamicObjectCollection GetMaterialByPage(Context ctx, string tbName, long billID, string groupNo, int pageSize, ref int currentPage, ref int pageCount);
        bool IsExistMaterialInTb(Context ctx, string tableName, long billID, long materialId);
        DynamicObject LoadReferenceData(Context ctx, DynamicObjectType dt, object pkValue);
        void SavePageData(Context ctx, string tableName, string groupNo, List<DynamicObject> objList);
        DynamicObjectCollection SearchMaterial(Context ctx, string tbName, string groupNo, string materialID, string materialName, string model);
    }
}
