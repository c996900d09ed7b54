/*
 * Repositories for out-order/stock link records and their history rows. The link repository adds a
 * lookup filtered by any mix of location, order number and pallet code, and a delete that removes
 * a record together with its history row.
 */
using DORDEBEX_Core;
using DORDEBEX_Model.Models;

namespace DORDEBEX_IBusinessesRepository
{
    public interface IDt_OutOrderAndStockRepository : IRepository<Dt_OutOrderAndStock>
    {
        Task<Dt_OutOrderAndStock> GetOrderAndStock(string? locationID, string? orderNum, string? palletCode);

        bool DeleteNavigation(Dt_OutOrderAndStock stock);
    }

    public class Dt_OutOrderAndStockRepository : RepositoryBase<Dt_OutOrderAndStock>, IDt_OutOrderAndStockRepository
    {
        /// <summary>
        /// A null argument drops that filter, so with all three null the first row of the table
        /// comes back.
        /// </summary>
        public Task<Dt_OutOrderAndStock> GetOrderAndStock(string? locationID, string? orderNum, string? palletCode) =>
            Db.Queryable<Dt_OutOrderAndStock>().FirstAsync(s => (locationID == null || s.LocationID == locationID)
                && (orderNum == null || s.OrderNum == orderNum) && (palletCode == null || s.PalletCode == palletCode));

        public bool DeleteNavigation(Dt_OutOrderAndStock stock) => Db.DeleteNav(stock).Include(s => s.Dt_OutOrderAndStock_Hty).ExecuteCommand() > 0;
    }

    public interface IDt_OutOrderAndStock_HtyRepository : IRepository<Dt_OutOrderAndStock_Hty> { }

    public class Dt_OutOrderAndStock_HtyRepository : RepositoryBase<Dt_OutOrderAndStock_Hty>, IDt_OutOrderAndStock_HtyRepository { }
}
