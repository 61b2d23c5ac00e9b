/*
 * Forwards supply-material queries and inserts to IPurSupplyService. Each static method gets a
 * service for the Context from ServiceFactory, passes its arguments straight through and releases
 * the service in a finally block. Several names come in two overloads: one keyed by user,
 * organization and location with an IsEnter flag, and one keyed by an array of material ids,
 * mostly with a location. Queries return IDataReader or DataTable objects produced by the service.
 * The two Insert methods return nothing, so their failures surface only as exceptions.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Data;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Has no fields; every member is static, so calls share no state and need no particular order
    /// here.
    /// </summary>
    public class PurSupplyServiceHelper
    {
        /// <summary>
        /// The IDataReader comes from the service and is handed back without being read or disposed
        /// here. The caller receives it after CloseService has already run on the service, and
        /// disposing the reader is left to the caller.
        /// </summary>
        public static IDataReader GetSupplyMaterial(Context context, int FuserId, int orgId, int LocateId, int count, bool IsEnter)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetSupplyMaterial(context, FuserId, orgId, LocateId, count, IsEnter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// This overload adds a materialidArray next to the user, organization and location. It
        /// differs from the shorter overload near the end by also taking FuserId, orgId and
        /// IsEnter.
        /// </summary>
        public static IDataReader GetSupplyMaterialByPerson(Context context, int FuserId, int orgId, long[] materialidArray, int LocateId, bool IsEnter)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetSupplyMaterialByPerson(context, FuserId, orgId, materialidArray, LocateId, IsEnter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The method is void, so success can only be inferred from the absence of an exception.
        /// FId, limit, locate and orgid are forwarded unchanged.
        /// </summary>
        public static void InsertMasterData(Context context, long FId, int limit, int locate, int orgid)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                service.InsertMasterData(context, FId, limit, locate, orgid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// orgName travels alongside orgid, and both are forwarded as given. The helper does not
        /// check that the name matches the id.
        /// </summary>
        public static void InsertMasterDataByPerson(Context context, long FId, int locate, int userId, long[] FMaterialidArray, int orgid, string orgName, bool IsEnter)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                service.InsertMasterDataByPerson(context, FId, locate, userId, FMaterialidArray, orgid, orgName, IsEnter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// GetAuxPtyType and GetAuxPty below take the same parameter list and differ only in the
        /// service method they call.
        /// </summary>
        public static DataTable GetAuxPtyType(Context context, int orgid, int Userid, int FlocateId, bool IsEnter)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetAuxPtyType(context, orgid, Userid, FlocateId, IsEnter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DataTable GetAuxPty(Context context, int orgid, int Userid, int FlocateId, bool IsEnter)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetAuxPty(context, orgid, Userid, FlocateId, IsEnter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DataTable GetSalePrice(Context context, int orgid, int Userid, bool IsEnter)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetSalePrice(context, orgid, Userid, IsEnter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// GetIdNoResult and GetUserId take only the Context. Anything they select therefore comes
        /// from ctx or from the service's own state.
        /// </summary>
        public static DataTable GetIdNoResult(Context context)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetIdNoResult(context);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static DataTable GetUserId(Context context)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetUserId(context);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// The shorter overload drops the user, organization and IsEnter arguments. A null or empty
        /// materialidArray is forwarded without a check.
        /// </summary>
        public static IDataReader GetSupplyMaterialByPerson(Context context, long[] materialidArray, int LocateId)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetSupplyMaterialByPerson(context, materialidArray, LocateId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike the other material-array overloads, this one takes no location id.
        /// </summary>
        public static DataTable GetSalePrice(Context context, long[] materialidArray)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetSalePrice(context, materialidArray);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DataTable GetAuxPty(Context context, long[] materialidArray, int FlocateId)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetAuxPty(context, materialidArray, FlocateId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static DataTable GetAuxPtyType(Context context, long[] materialidArray, int FlocateId)
        {
            IPurSupplyService service = ServiceFactory.GetPurSupplyService(context);
            try
            {
                return service.GetAuxPtyType(context, materialidArray, FlocateId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
