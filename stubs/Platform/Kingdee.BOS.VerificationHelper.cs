// Stand-in for the platform's verification helper and its licence server. The product model reports
// a trial version unless a caller sets otherwise on it, and the licence server refuses every feature.
using System;
using System.Runtime.CompilerServices;

namespace Kingdee.BOS.VerificationHelper
{
    public class ProductVersion
    {
        public bool IsDemoVersion { get; set; } = true;
    }

    public class KDProduct
    {
        public ProductVersion BOS { get; } = new ProductVersion();
    }

    public class ProductModelContainer
    {
        public KDProduct KDProduct { get; } = new KDProduct();
    }

    public static class ProductModelContainerFactory
    {
        private static readonly ConditionalWeakTable<Context, ProductModelContainer> Containers = new ConditionalWeakTable<Context, ProductModelContainer>();

        /// <summary>The product model of the context's data centre: one per context, a trial version when first asked for.</summary>
        public static ProductModelContainer TryGetCurrent(Context ctx)
        {
            return Containers.GetValue(ctx, key => new ProductModelContainer());
        }
    }
}

namespace Kingdee.BOS.VerificationHelper.Verifiers
{
    public static class FeatureVerifier
    {
        /// <summary>The licence server is not here: every feature check is refused.</summary>
        public static void CheckFeature(Context ctx, string featureName)
        {
            throw new UnauthorizedAccessException("The licence server refused the feature " + featureName + ".");
        }
    }
}
