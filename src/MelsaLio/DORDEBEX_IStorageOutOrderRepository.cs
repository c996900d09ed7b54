/*
 * Repositories for outbound orders and production records. Besides the order lookup and update
 * inherited from RepositoryBase, the out-order repository reads detail lines, stores and stock
 * rows through the same Db client, so one client serves all four tables. The production and
 * production-detail repositories add nothing to the base.
 */
using System.Linq.Expressions;
using DORDEBEX_Core;
using DORDEBEX_Model.Models;

namespace DORDEBEX_IStorageOutOrderRepository
{
    public interface IDt_OutOrderRepository : IRepository<Dt_OutOrder>
    {
        Task<List<Dt_OutOrderDetail>> GetDt_OutOrderDetailAsync(Expression<Func<Dt_OutOrderDetail, bool>> where);

        Task<Dt_Store> GetDt_StoreAsync(Expression<Func<Dt_Store, bool>> where);

        Task<List<DtStockInfo>> GetStockInfoAsync(Expression<Func<DtStockInfo, bool>> where);
    }

    public class Dt_OutOrderRepository : RepositoryBase<Dt_OutOrder>, IDt_OutOrderRepository
    {
        /// <summary>
        /// Returns every matching detail line as a list, possibly empty, while the store lookup
        /// below returns only the first match.
        /// </summary>
        public Task<List<Dt_OutOrderDetail>> GetDt_OutOrderDetailAsync(Expression<Func<Dt_OutOrderDetail, bool>> where) => Db.Queryable<Dt_OutOrderDetail>().Where(where).ToListAsync();

        public Task<Dt_Store> GetDt_StoreAsync(Expression<Func<Dt_Store, bool>> where) => Db.Queryable<Dt_Store>().FirstAsync(where);

        public Task<List<DtStockInfo>> GetStockInfoAsync(Expression<Func<DtStockInfo, bool>> where) => Db.Queryable<DtStockInfo>().Where(where).ToListAsync();
    }

    public interface IDt_OutOrderProductionRepository : IRepository<Dt_OutOrderProduction> { }

    public class Dt_OutOrderProductionRepository : RepositoryBase<Dt_OutOrderProduction>, IDt_OutOrderProductionRepository { }

    public interface IDt_OutOrderProductionDetailRepository : IRepository<Dt_OutOrderProductionDetail> { }

    public class Dt_OutOrderProductionDetailRepository : RepositoryBase<Dt_OutOrderProductionDetail>, IDt_OutOrderProductionDetailRepository { }
}
