// Stand-in for the platform's Kingdee.K3.Core.SCM.RPM types that src/ passes through.
namespace Kingdee.K3.Core.SCM.RPM
{
    public class PreResultDetailInfo { }
    public class RPRecordInfo { }
    public class ReturnProfitRecordInfo { }
}
