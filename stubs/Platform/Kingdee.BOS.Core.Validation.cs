// Stand-in for the platform's Kingdee.BOS.Core.Validation types that src/ passes through.
namespace Kingdee.BOS.Core.Validation
{
    public class ValidationErrorInfo { }
}
