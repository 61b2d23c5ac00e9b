/*
 * Looks up ids related to PPBom entry ids through the track up-down service, with one method
 * returning sub-entity ids and the other Mo entity ids. Each call opens its own service, forwards
 * the id list unchanged and closes the service in finally.
 */
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    public class TrackUpDownHelper
    {
        public static DynamicObjectCollection GetSubEntityIdsByPPBomEntityId(Context ctx, List<long> lstPPBomEntityId)
        {
            var service = ServiceFactory.GetTrackUpDownService(ctx);
            try
            {
                return service.GetSubEntityIdsByPPBomEntityId(ctx, lstPPBomEntityId);
            }
            finally 
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Has the same shape as the sub-entity lookup, and since neither method keeps state they
        /// can be called in either order.
        /// </summary>
        public static DynamicObjectCollection GetMoEntityIdsByPPBomEntityId(Context ctx, List<long> lstPPBomEntityId)
        {
            var service = ServiceFactory.GetTrackUpDownService(ctx);
            try
            {
                return service.GetMoEntityIdsByPPBomEntityId(ctx, lstPPBomEntityId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

    }
}
