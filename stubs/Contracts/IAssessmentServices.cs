// Stand-in for the application server's IAssessmentServices service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IAssessmentServices
    {
        bool DeleteGradeGroup(Context ctx, string sNodeId);
        bool DeletePURAssIndex(Context ctx, string sNodeId);
        OperateResultCollection GenerateScoringTable(Context ctx, DynamicObjectCollection docPurOrgs, DynamicObjectCollection doEntrySuppliers, DynamicObject doPurAssmentplans, DynamicObject doPurAssGradegroup, DynamicObjectCollection doEntryScores, Dictionary<string, object> dic);
        OperateResultCollection GenerateScoringTables(Context ctx, DynamicObjectCollection docPurOrgs, DynamicObject doPurAssmentplans, DynamicObject doPurAssGradegroup, DynamicObjectCollection doEntryScores, bool bIsMultiOrg, Dictionary<string, object> dic);
        DynamicObjectCollection GetAssGradeGroupList(Context ctx);
        DynamicObjectCollection GetAssementGroup(Context ctx, int billId, int iAssessmentGrounpId);
        DynamicObjectCollection GetAssementIndexGroup(Context ctx);
        DynamicObjectCollection GetPURAssIndexToSelect(Context ctx);
        DynamicObjectCollection GetStandardAndScore(Context ctx, string sPurAssIndexIds);
        bool IsHaveDetail(Context ctx, string id, string xType);
        bool IsHaveDetailGrades(Context ctx, string sNodeId);
    }
}
