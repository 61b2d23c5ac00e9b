/*
 * Registers, updates, reads, stops and starts task progress tracking through an ITaskService,
 * keyed by a taskId string. Each method gets the service with the generic
 * ServiceFactory.GetService, makes one call and closes the service in a finally block. The helper
 * keeps no state, so the taskId is its only link between calls such as RegisterTaskProgress,
 * SetTaskProgressValue and DeregisterTaskProgress.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.Business;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 任务服务帮助工具类
    /// </summary>
    public class TaskServiceHelper
    {
        /// <summary>
        /// 取消任务进度监控
        /// </summary>
        public static void DeregisterTaskProgress(Context ctx, string taskId)
        {
            // Uses the generic GetService rather than a named getter; the service is obtained
            // before the try, so the finally block has an assigned value to close.
            ITaskService service = ServiceFactory.GetService<ITaskService>(ctx);
            try
            {
                service.DeregisterTaskProgress(ctx, taskId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取任务进度监控信息
        /// </summary>
        public static TaskProcItem GetTaskProgress(Context ctx, string taskId)
        {
            ITaskService service = ServiceFactory.GetService<ITaskService>(ctx);
            TaskProcItem result;
            try
            {
                result = service.GetTaskProgress(ctx, taskId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

            return result;
        }

        /// <summary>
        /// 登记任务进度监控
        /// </summary>
        public static TaskProcItem RegisterTaskProgress(Context ctx, string taskId, string taskName)
        {
            ITaskService service = ServiceFactory.GetService<ITaskService>(ctx);
            TaskProcItem result;
            try
            {
                // Returns a TaskProcItem from the service, the same type that GetTaskProgress
                // returns for a taskId.
                result = service.RegisterTaskProgress(ctx, taskId, taskName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }

            return result;
        }

        /// <summary>
        /// 设置任务进度消息
        /// </summary>
        public static void SetTaskProgressMessage(Context ctx, string taskId, string progressMessage)
        {
            ITaskService service = ServiceFactory.GetService<ITaskService>(ctx);
            try
            {
                // The message string is passed on unchanged; null or empty values are not checked
                // here.
                service.SetTaskProgressMessage(ctx, taskId, progressMessage);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置任务进度值
        /// </summary>
        public static void SetTaskProgressValue(Context ctx, string taskId, int progressValue)
        {
            ITaskService service = ServiceFactory.GetService<ITaskService>(ctx);
            try
            {
                // The int progress value is passed as given; the helper does not clamp it to any
                // range.
                service.SetTaskProgressValue(ctx, taskId, progressValue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置任务的返回数据
        /// </summary>
        public static void SetTaskReturnData(Context ctx, string taskId, IOperationResult result)
        {
            ITaskService service = ServiceFactory.GetService<ITaskService>(ctx);
            try
            {
                // The IOperationResult is handed to the service unchanged, and nothing comes back.
                service.SetTaskReturnData(ctx, taskId, result);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 启动任务
        /// </summary>
        public static void StartTask(Context ctx, TaskItemInfo taskItem)
        {
            ITaskService service = ServiceFactory.GetService<ITaskService>(ctx);
            try
            {
                // StartTask takes a TaskItemInfo instead of a taskId, so it does not use the
                // string key that the other methods share.
                service.StartTask(ctx, taskItem);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
