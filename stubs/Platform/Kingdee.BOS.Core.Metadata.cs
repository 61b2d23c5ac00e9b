// Stand-in for the platform's Kingdee.BOS.Core.Metadata types that src/ passes through.
namespace Kingdee.BOS.Core.Metadata
{
    public class BusinessInfo { }
    public class EnumItem { }
    public class FormMetadata { }
    public class LocaleValue { }
}
