/*
 * Forwards warning message data and a warning type to the early-warning service and returns its
 * string result, closing the service even when the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Warn.Message;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    public class EarlyWarningServiceHelper
    {
        public static string ProcessWarnMessage(Context ctx, List<WarnMessageDataKeyValue> MsgDataKeyValueList, string WarnType)
        {
            // Obtained outside the try, so CloseService only runs on a service the factory
            // actually returned.
            IEarlyWarningService _service = ServiceFactory.GetEarlyWarningService(ctx);
            try
            {
                return _service.ProcessWarnMessage(ctx, MsgDataKeyValueList, WarnType);
            }
            finally
            {
                ServiceFactory.CloseService(_service);
            }
        }
    }
}
