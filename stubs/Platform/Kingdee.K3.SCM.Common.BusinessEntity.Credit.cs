// Stand-in for the platform's Kingdee.K3.SCM.Common.BusinessEntity.Credit types that src/ passes through.
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Common.BusinessEntity.Credit
{
    public class APIQCreditDetailInfoArgs { }
    public class APIQCreditInfoArgs { }
    public class APIQCreditInfoByNumbersArgs { }
    public class AmountPermitInfo { }
    public class CreCheckParam
    {
        public Context ctx { get; set; }
    }
    public class CreCheckResult { }
    public class CreditAmountPermitBillInfo { }
    public class CreditAmountPermitReturnInfo { }
    public class CreditBalData { }
    public class CreditExceptionInfo { }
    public class CreditExcessive { }
    public class CreditParameterObj { }
    public class CreditSpecPermissionObj { }
    public class CreditUseCleanMidResult { }
    public class SpecialApproveArgs { }
    public class SpecialApproveResult { }
}
