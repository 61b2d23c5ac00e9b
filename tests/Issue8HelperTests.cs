/*
 * Tests the purchase helpers. GetBillStatus and GetBillTypes forward to their contracts and return
 * the answer. CheckFeature takes one of two paths depending on the product's demo-version flag,
 * and the tests cover both.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS.VerificationHelper;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class PurchaseServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetBillStatusReturnsTheServiceAnswer()
        {
            var status = "C";
            AnswerWith(status);

            // Assert.Same checks that the helper returns the very string instance the service
            // answered.
            Assert.Same(status, PurchaseServiceHelper.GetBillStatus(Ctx, 7L));
            AssertCalled<IPurchaseService>("GetBillStatus", Ctx, 7L);
        }

        [Fact]
        public void CheckFeatureOnATrialVersionReturnsZeroWithoutAskingTheLicenceServer()
        {
            // With the context as the base class creates it, CheckFeature returns 0 and AppServer
            // records no call.
            Assert.Equal(0, PurchaseServiceHelper.CheckFeature(Ctx, "SplitPack"));
            Assert.Empty(AppServer.Calls);
        }

        [Fact]
        public void CheckFeatureOnALicensedVersionLetsTheRefusalReachTheCaller()
        {
            // The flag is read through ProductModelContainerFactory for Ctx. Clearing it sends
            // CheckFeature down the other path, where the refusal reaches the caller.
            ProductModelContainerFactory.TryGetCurrent(Ctx).KDProduct.BOS.IsDemoVersion = false;

            Assert.Throws<UnauthorizedAccessException>(() => PurchaseServiceHelper.CheckFeature(Ctx, "SplitPack"));
        }
    }

    public class PurchaseNewServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetBillTypesReturnsTheServiceAnswer()
        {
            var billTypes = new Dictionary<string, string> { { "1", "Standard" } };
            AnswerWith(billTypes);

            Assert.Same(billTypes, PurchaseNewServiceHelper.GetBillTypes(Ctx, "PUR_PurchaseOrder"));
            AssertCalled<IPurchaseNewService>("GetBillTypes", Ctx, "PUR_PurchaseOrder");
        }
    }
}
