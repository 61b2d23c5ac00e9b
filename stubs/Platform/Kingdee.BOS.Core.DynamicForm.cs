// Stand-in for the platform's Kingdee.BOS.Core.DynamicForm types that src/ passes through.
namespace Kingdee.BOS.Core.DynamicForm
{
    public class ExtendedDataEntity { }
    public interface IOperationResult { }
    public class OperateResult { }
    public class OperateResultCollection { }
    public class StockOrgOperateResult { }
}
