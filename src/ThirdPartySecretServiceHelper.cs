/*
 * Fetches the plain text for a pair of keys from the third-party secret service, closing that
 * service in a finally block so it is released even if the lookup throws.
 */
namespace Kingdee.K3.SCM.ServiceHelper
{
    public class ThirdPartySecretServiceHelper
    {
        public static string GetPlainText(Kingdee.BOS.Context ctx, string cvpKey, string configKey)
        {
            Kingdee.K3.SCM.Contracts.IThirdPartySecretService thirdPartySecretService = Kingdee.K3.SCM.Contracts.ServiceFactory.GetService<Kingdee.K3.SCM.Contracts.IThirdPartySecretService>(ctx);
            try
            {
                return thirdPartySecretService.GetPlainText(ctx, cvpKey, configKey);
            }
            finally
            {
                Kingdee.K3.SCM.Contracts.ServiceFactory.CloseService(thirdPartySecretService);
            }
        }
    }
}
