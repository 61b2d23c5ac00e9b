/*
 * Forwards a lot rule code check for the given materials, material types, creating organization
 * and ids to the lot rule code service and returns its rows.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    public class LotRuleCodeSetServerHelper
    {
        public static DynamicObjectCollection GetDynamicObjectData(Context ctx, List<long> matIdList, List<long> matTyptLsit, int creatOrgId, List<long> fIdList)
        {
            var service = ServiceFactory.GetLotRuleCodeService(ctx);
            try
            {
               return service.CheckRuleCodeSet(ctx, matIdList, matTyptLsit, creatOrgId, fIdList);
            }
            finally
            {
                // Closing in finally releases the service even when the check throws.
                ServiceFactory.CloseService(service);
            }
        }
    }
}
