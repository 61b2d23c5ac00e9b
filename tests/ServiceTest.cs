using System;
using System.Linq;
using Kingdee.BOS;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    /// <summary>Starts each test with an application-server stand-in that has no calls, no open services and no answer.</summary>
    public abstract class ServiceTest
    {
        protected readonly Context Ctx = new Context();

        protected ServiceTest()
        {
            AppServer.Reset();
        }

        /// <summary>Answers every call with the value.</summary>
        protected static void AnswerWith(object value)
        {
            AppServer.Answer = call => value;
        }

        /// <summary>The one call the test made reached this contract method with these arguments, and no service is left open.</summary>
        protected static void AssertCalled<TService>(string method, params object[] args)
        {
            ServiceCall call = Assert.Single(AppServer.Calls);
            Assert.Equal(typeof(TService), call.Service);
            Assert.Equal(method, call.Method);
            Assert.Equal(args, call.Args);
            Assert.Empty(AppServer.OpenServices);
        }
    }
}
