// Stand-in for the platform's Kingdee.BOS.Core.Metadata.BusinessService types that src/ passes through.
namespace Kingdee.BOS.Core.Metadata.BusinessService
{
    public class LotPickingBusinessServiceMeta { }
}
