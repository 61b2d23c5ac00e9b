// Stand-in for the platform's Kingdee.K3.SCM.Common.BusinessEntity.Credit.Update types that src/ passes through.
namespace Kingdee.K3.SCM.Common.BusinessEntity.Credit.Update
{
    public class UpdateCreditLinkDataServiceMeta { }
}
