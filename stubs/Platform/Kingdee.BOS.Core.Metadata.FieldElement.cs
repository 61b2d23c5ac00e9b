// Stand-in for the platform's Kingdee.BOS.Core.Metadata.FieldElement types that src/ passes through.
namespace Kingdee.BOS.Core.Metadata.FieldElement
{
    public class Field { }
    public class LotField { }
    public class OrgField { }
}
