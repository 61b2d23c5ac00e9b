// Stand-in for the platform's Kingdee.K3.SCM.Core.Business types that src/ passes through.
namespace Kingdee.K3.SCM.Core.Business
{
    public class TaskItemInfo { }
    public class TaskProcItem { }
}
