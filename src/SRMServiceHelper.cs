/*
 * Reads and writes SRM sync parameters through an ISRMService. GetSRMParamInfo returns them as an
 * SRMParamInfo, GetSRMSysParamData returns them as rows, and UpdateSRMSysParamData takes an
 * SRMParamInfo back. Each method opens its own service and closes it in a finally block, so a read
 * followed by an update uses two separate service instances.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.SRM;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// SRM同步服务帮助类
    /// </summary>
    public class SRMServiceHelper
    {
        /// <summary>
        /// 获取同步SRM参数数据包
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static SRMParamInfo GetSRMParamInfo(Context ctx)
        {
            ISRMService service = ServiceFactory.GetSRMService(ctx);
            SRMParamInfo result;
            try
            {
                result = service.GetSRMParamInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 获取SRM系统参数数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static DynamicObjectCollection GetSRMSysParamData(Context ctx)
        {
            ISRMService service = ServiceFactory.GetSRMService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = service.GetSRMSysParamData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 更新SRM同步参数设置
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="srmParam">SRM参数</param>
        public static void UpdateSRMSysParamData(Context ctx, SRMParamInfo srmParam)
        {
            ISRMService service = ServiceFactory.GetSRMService(ctx);
            try
            {
                // Takes the same SRMParamInfo type that GetSRMParamInfo returns; nothing is
                // returned, so a failure shows up only as an exception.
                service.UpdateSRMSysParamData(ctx, srmParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
