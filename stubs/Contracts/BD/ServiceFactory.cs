// Stand-in for the platform's BD ServiceFactory: hands out services of the application-server stand-in.
using Kingdee.BOS;
using Kingdee.K3.BD.Contracts.MFG;
using PlatformStubs;

namespace Kingdee.K3.BD.Contracts
{
    public static class ServiceFactory
    {
        public static T GetService<T>(Context ctx)
        {
            return AppServer.Open<T>();
        }

        public static void CloseService(object service)
        {
            AppServer.Close(service);
        }

        public static IMFGServiceForSCM GetMFGServiceForSCM(Context ctx)
        {
            return AppServer.Open<IMFGServiceForSCM>();
        }
    }
}
