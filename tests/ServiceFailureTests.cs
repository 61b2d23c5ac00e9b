/*
 * Checks that when UpdateApiConfig's service call throws, the same exception reaches the caller
 * and no service is left open.
 */
using System;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class ServiceFailureTests : ServiceTest
    {
        [Fact]
        public void AServiceCallThatThrowsReachesTheCallerAndTheServiceIsClosed()
        {
            var failure = new InvalidOperationException("application server down");
            AppServer.Answer = call => throw failure;

            var thrown = Assert.Throws<InvalidOperationException>(() => SFMApiCommonServiceHelper.UpdateApiConfig(Ctx, "{}"));

            Assert.Same(failure, thrown);
            // OpenServices being empty after the throw shows the service is closed on the failure
            // path too.
            Assert.Empty(AppServer.OpenServices);
        }
    }
}
