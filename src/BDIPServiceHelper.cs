/*
 * Makes the IBDIPService contract available as static calls. Each method gets the service with
 * ServiceFactory.GetService<IBDIPService>, passes its arguments on unchanged, and releases the
 * instance in a finally block, so it is closed on success and on failure. Nothing is stored in
 * this class between calls; each call opens a new service instance, and the dictionaries and
 * collections come back exactly as the service returns them.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.VerificationHelper;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Concurrent;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 供应链BD层服务类
    /// 本类的方法对应 BD层接口(Kingdee.K3.SCM.Contracts.IBDIPService)
    /// </summary>
    public class BDIPServiceHelper
    {
        /// <summary>
        /// Callers that leave out isLaseestVersion send false to the service. Otherwise the flag is
        /// passed on as given.
        /// </summary>
        public static DynamicObjectCollection GetPredictionModels(Context ctx, bool isLaseestVersion = false)
        {
            IBDIPService service = ServiceFactory.GetService<IBDIPService>(ctx);
            try
            {
                return service.GetPredictionModels(ctx, isLaseestVersion);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes only the context; no filter or version flag is added here.
        /// </summary>
        public static DynamicObjectCollection GetPredictionAlgorithm(Context ctx)
        {
            IBDIPService service = ServiceFactory.GetService<IBDIPService>(ctx);
            try
            {
                return service.GetPredictionAlgorithm(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the ConcurrentDictionary the service produces, directly and without wrapping or
        /// re-keying it.
        /// </summary>
        public static ConcurrentDictionary<string, string> GetPredictionAlgorithmFromIDSRESULT(Context ctx)
        {
            IBDIPService service = ServiceFactory.GetService<IBDIPService>(ctx);
            try
            {
                return service.GetPredictionAlgorithmFromIDSRESULT(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Same shape as the previous method: a context in, the service's string-to-string
        /// dictionary out, with the service released in the finally block.
        /// </summary>
        public static ConcurrentDictionary<string, string> GetNoCachePredictionModelInfo(Context ctx)
        {
            IBDIPService service = ServiceFactory.GetService<IBDIPService>(ctx);
            try
            {
                return service.GetNoCachePredictionModelInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The last of the three methods that return a dictionary. Like the others, it returns
        /// without checking for null or empty.
        /// </summary>
        public static ConcurrentDictionary<string, string> GetNoCacheAlgorithm(Context ctx)
        {
            IBDIPService service = ServiceFactory.GetService<IBDIPService>(ctx);
            try
            {
                return service.GetNoCacheAlgorithm(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
