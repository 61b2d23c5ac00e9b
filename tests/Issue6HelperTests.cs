/*
 * Each test stages an answer object, calls one helper with the shared context, and uses
 * Assert.Same and AssertCalled to check that the same object comes back and that the expected
 * service method got the arguments. One case differs: GetIOSParameterObj is expected to go to the
 * common service's system-parameter method with organization id 0, not to the helper's own
 * service.
 */
using System.Collections.Generic;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.IOS;
using Kingdee.K3.Core.SCM.Mobile;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.DRP;
using Kingdee.K3.SCM.ServiceHelper;
using Xunit;

namespace ServiceHelper.Tests
{
    public class SaftyStockSetServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetListReturnsTheServiceAnswer()
        {
            // answer and js are separate JSON objects, so the returned object cannot be confused
            // with the one sent.
            var answer = new JSONObject();
            var js = new JSONObject();
            AnswerWith(answer);

            Assert.Same(answer, SaftyStockSetServiceHelper.GetList(Ctx, js));
            AssertCalled<ISaftyStockSetService>("GetList", Ctx, js);
        }
    }

    public class RPMServiceHelperTests : ServiceTest
    {
        [Fact]
        public void QueryRPPolicyByConditionReturnsTheServiceAnswer()
        {
            var answer = new DynamicObjectCollection();
            // The condition dictionary holds FCustId with the long 7 and is expected at the
            // service as the same instance.
            var condition = new Dictionary<string, object> { { "FCustId", 7L } };
            AnswerWith(answer);

            Assert.Same(answer, RPMServiceHelper.QueryRPPolicyByCondition(Ctx, condition));
            AssertCalled<IRPMService>("QueryRPPolicyByCondition", Ctx, condition);
        }
    }

    public class CPCMServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetAllParameterReturnsTheServiceAnswer()
        {
            var answer = new Dictionary<string, string> { { "K", "V" } };
            AnswerWith(answer);

            Assert.Same(answer, CPCMServiceHelper.GetAllParameter(Ctx, "SUB1"));
            AssertCalled<ICPCMService>("GetAllParameter", Ctx, "SUB1");
        }
    }

    public class PurMobileServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetHisMobConfigReturnsTheServiceAnswer()
        {
            // The text "DASH" and the long 42 are forwarded in that order.
            var answer = new MobConfig();
            AnswerWith(answer);

            Assert.Same(answer, PurMobileServiceHelper.GetHisMobConfig(Ctx, "DASH", 42L));
            AssertCalled<IPurMobileService>("GetHisMobConfig", Ctx, "DASH", 42L);
        }
    }

    public class OverOrgAccountServiceHelperTests : ServiceTest
    {
        [Fact]
        public void CreateSettleReturnsTheServiceAnswer()
        {
            var answer = new IOSCreateResult();
            // The settle parameters and the create result are separate objects, so the returned
            // result is shown to be the service's own.
            var iosParams = new IOSSettleParams();
            AnswerWith(answer);

            Assert.Same(answer, OverOrgAccountServiceHelper.CreateSettle(Ctx, iosParams));
            AssertCalled<IOverOrgAccountService>("CreateSettle", Ctx, iosParams);
        }

        [Fact]
        public void GetIOSParameterObjAsksTheCommonServiceWithOrgZero()
        {
            var answer = new DynamicObject();
            AnswerWith(answer);

            // The helper is given only the parameter form name, yet the service is expected to
            // receive 0L between the context and that name. The helper therefore fixes the
            // organization id at 0 itself.
            Assert.Same(answer, OverOrgAccountServiceHelper.GetIOSParameterObj(Ctx, "IOS_SystemParameter"));
            AssertCalled<ICommonService>("GetSystemParameterObject", Ctx, 0L, "IOS_SystemParameter");
        }
    }

    public class DRPServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetRelationByOrgReturnsTheServiceAnswer()
        {
            // The long 100 is forwarded, and the ChannelOrg answer comes back as the staged
            // instance.
            var answer = new ChannelOrg();
            AnswerWith(answer);

            Assert.Same(answer, DRPServiceHelper.GetRelationByOrg(Ctx, 100L));
            AssertCalled<IDRPBaseService>("GetRelationByOrg", Ctx, 100L);
        }
    }
}
