// Stand-in for the application server's ITaskService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.SCM.Core.Business;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ITaskService
    {
        void DeregisterTaskProgress(Context ctx, string taskId);
        TaskProcItem GetTaskProgress(Context ctx, string taskId);
        TaskProcItem RegisterTaskProgress(Context ctx, string taskId, string taskName);
        void SetTaskProgressMessage(Context ctx, string taskId, string progressMessage);
        void SetTaskProgressValue(Context ctx, string taskId, int progressValue);
        void SetTaskReturnData(Context ctx, string taskId, IOperationResult result);
        void StartTask(Context ctx, TaskItemInfo taskItem);
    }
}
