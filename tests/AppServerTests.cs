using System;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class AppServerTests : ServiceTest
    {
        [Fact]
        public void AServiceCallThatThrowsReachesTheCallerAndTheServiceIsClosed()
        {
            var failure = new InvalidOperationException("application server down");
            AppServer.Answer = call => throw failure;

            var thrown = Assert.Throws<InvalidOperationException>(() => SFMApiCommonServiceHelper.UpdateApiConfig(Ctx, "{}"));

            Assert.Same(failure, thrown);
            Assert.Empty(AppServer.OpenServices);
        }

        [Fact]
        public void WithoutAnAnswerACallGetsTheEmptyValueOfItsReturnType()
        {
            Assert.False(SyncTransferOutServiceHelper.UpdateStkTransferOutSyncStatus(Ctx, "1", "A"));
            Assert.Empty(SyncTransferOutServiceHelper.GetSKUNumberByMaterialNumber(Ctx, "M1"));
        }

        [Fact]
        public void ACallOnAClosedServiceThrows()
        {
            var service = ServiceFactory.GetService<ISFMApiCommonService>(Ctx);
            ServiceFactory.CloseService(service);

            Assert.Throws<InvalidOperationException>(() => service.UpdateApiConfig(Ctx, "{}"));
        }
    }
}
