/*
 * Empty marker interfaces naming the outbound-order services; they declare no members for callers
 * to rely on.
 */
namespace DORDEBEX_IStorageOutOrderServices
{
    public interface IDt_OutOrderService { }

    public interface IDt_OutOrderAndStockService { }

    public interface IDt_OutOrderAndStock_HtyService { }

    public interface IDt_OutOrderProductionService { }

    public interface IDt_OutOrderProductionDetailService { }
}
