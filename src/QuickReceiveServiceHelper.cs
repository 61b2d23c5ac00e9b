/*
 * Static wrappers that each get a quick-receive service for the given context from the service
 * factory, pass their arguments to the method of the same name, and return its string result
 * unchanged. Each method closes the service in a finally block, so it is released whether the call
 * returns or throws.
 */
using Kingdee.BOS;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    public class QuickReceiveServiceHelper
    {
        public static string QuickReceiveByOrderNO(Context ctx, List<long> orderIdList)
        {
            // The service is fetched before the try, so if fetching it throws, CloseService is
            // never reached.
            IQuickReceiveService service = ServiceFactory.GetQuickReceiveService(ctx);
            try
            {
                return service.QuickReceiveByOrderNO(ctx, orderIdList);
            }
            finally
            {
                // Runs on both paths, and any exception from the service call still propagates
                // after the close.
                ServiceFactory.CloseService(service);
            }
        }

        public static string QuickReceiveByOrderNOAndMaterial(Context ctx, List<long> orderIdList, long materialId)
        {
            IQuickReceiveService service = ServiceFactory.GetQuickReceiveService(ctx);
            try
            {
                return service.QuickReceiveByOrderNOAndMaterial(ctx, orderIdList, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes a supplier id and a material id, and no order id list.
        /// </summary>
        public static string QuickReceiveBySupplierAndMaterial(Context ctx, long supplier, long materialId)
        {
            IQuickReceiveService service = ServiceFactory.GetQuickReceiveService(ctx);
            try
            {
                return service.QuickReceiveBySupplierAndMaterial(ctx, supplier, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


    }
}
