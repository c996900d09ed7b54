/*
 * Gives access to outbound order-and-stock records: a lookup by optional location, order number or
 * pallet code, a delete that follows navigations, and an update that also writes the linked
 * history record.
 */
using DORDEBEX_Core;
using DORDEBEX_Core.BaseServices;
using DORDEBEX_IBusinessesRepository;
using DORDEBEX_IStorageOutOrderRepository;
using DORDEBEX_IStorageOutOrderServices;
using DORDEBEX_Model.Models;

namespace MelsaLio
{
    public class Dt_OutOrderAndStockService : ServiceBase<Dt_OutOrderAndStock, IDt_OutOrderAndStockRepository>, IDt_OutOrderAndStockService, IDependency
    {
        public async Task<Dt_OutOrderAndStock> GetOrderAndStock(string? locationID = null, string? orderNum = null, string? palletCode = null)
        {
            return await Repository.GetOrderAndStock(locationID,orderNum,palletCode);
        }

        public bool DeleteNavOrderStock(Dt_OutOrderAndStock stock)
        {
            return Repository.DeleteNavigation(stock);
        }

        public bool UpdateNavOrderStock(Dt_OutOrderAndStock stock)
        {
            // Success means at least one affected row. The Include makes the update also cover the
            // Dt_OutOrderAndStock_Hty navigation.
            return Repository.Db.UpdateNav(stock).Include(s => s.Dt_OutOrderAndStock_Hty).ExecuteCommand() > 0;
        }
    }
}
