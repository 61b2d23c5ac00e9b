/*
 * Exposes settlement-list operations as static calls that each borrow an ISettleListService
 * instance for the caller's context and hand it back afterwards. Every method follows the same
 * three steps: obtain the service from ServiceFactory using the given Context, forward the
 * arguments unchanged, then close the service in a finally block. The class holds no fields, so
 * calls share no state here and can be made in any order. Arguments are not checked before
 * forwarding, so null ids, empty lists or null arrays reach the service as given.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// The class has no state of its own; every member is static and only wraps the service.
    /// </summary>
    public class SettleListServiceHelper
    {
        public static bool AuditSettleIn(Context ctx, long settleOutId)
        {
            // The service is obtained per call and never cached, so each wrapper gets its own
            // instance for the context passed in.
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            // The try wraps only the forwarded call, so the service is closed after the call
            // whether it returns or throws.
            try
            {
                return settleService.AuditSettleIn(ctx, settleOutId);
            }
            finally
            {
                // Closing in finally releases the service even when the call throws; the exception
                // still reaches the caller.
                ServiceFactory.CloseService(settleService);
            }
        }

        public static bool UnAuditSettleIn(Context ctx, long settleOutId)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.UnAuditSettleIn(ctx, settleOutId);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }
        /// <summary>
        /// The wrapper's name differs from the service method it calls, LoadSettleItem; the
        /// returned collection is passed back as it comes from the service.
        /// </summary>
        public static DynamicObjectCollection GetSettleItem(Context ctx, List<long> settleIds)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.LoadSettleItem(ctx, settleIds);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }

        /// <summary>
        /// The input list goes to the service as is, and the list the service returns goes back to
        /// the caller.
        /// </summary>
        public static List<long> GetSettleId(Context ctx, List<long> settleIds)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.GetSettleId(ctx, settleIds);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }


        /// <summary>
        /// The price, amount and currency are forwarded in the same order as received, so the
        /// caller must match the service signature.
        /// </summary>
        public static bool UpdatePriceForSettleIn(Context ctx, long settle, decimal price, decimal amount, long currency)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.UpdatePriceForSettleIn(ctx, settle, price, amount, currency);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }




        public static List<OperateResult> ChangeCheckAccount(Context ctx, List<long> selectedId, bool isCheck)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.ChangeCheckAccount(ctx, selectedId, isCheck);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }
        /// <summary>
        /// The single-id checks return a bool, while the list-based checks below return an
        /// IOperationResult instead.
        /// </summary>
        public static bool CheckIsAudit(Context ctx, long billId)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.CheckIsAudit(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }

        public static bool UnAuditCheck(Context ctx, long billId)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.UnAuditCheck(ctx, billId);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }
        public static IOperationResult DeleteCheck(Context ctx, List<long> settleIds)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.DeleteCheck(ctx, settleIds);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }

        public static IOperationResult CheckIsAuditLst(Context ctx, List<long> settleIds)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.CheckIsAuditLst(ctx, settleIds);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }
        public static IOperationResult CheckUnAuditLst(Context ctx, List<long> settleIds)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                return settleService.CheckUnAuditLst(ctx, settleIds);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }

        /// <summary>
        /// Nothing is returned here, so the caller gets no result from this wrapper; any effect
        /// comes from what the service does with the array.
        /// </summary>
        public static void TakeReferencePrice(Context ctx, DynamicObject[] changeObj)
        {
            ISettleListService settleService = ServiceFactory.GetService<ISettleListService>(ctx);
            try
            {
                settleService.TakeReferencePrice(ctx, changeObj);
            }
            finally
            {
                ServiceFactory.CloseService(settleService);
            }
        }




    }
}
