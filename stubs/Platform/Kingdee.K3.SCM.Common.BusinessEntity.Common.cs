// Stand-in for the platform's Kingdee.K3.SCM.Common.BusinessEntity.Common types that src/ passes through.
namespace Kingdee.K3.SCM.Common.BusinessEntity.Common
{
    public class CustomerMaterialResult { }
    public class SystemProfileRecord { }
}
