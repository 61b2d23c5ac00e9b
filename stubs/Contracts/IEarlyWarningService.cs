// Stand-in for the application server's IEarlyWarningService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Warn.Message;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IEarlyWarningService
    {
        string ProcessWarnMessage(Context ctx, List<WarnMessageDataKeyValue> MsgDataKeyValueList, string WarnType);
    }
}
