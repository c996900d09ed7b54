/*
 * Generic service base that forwards updates to its Repository, which must be assigned before
 * UpdateAsync.
 */
namespace DORDEBEX_Core.BaseServices
{
    public class ServiceBase<TEntity, TRepository> where TRepository : IRepository<TEntity>
    {
        public TRepository Repository { get; set; }

        public Task<bool> UpdateAsync(TEntity entity) => Repository.UpdateAsync(entity);
    }
}
