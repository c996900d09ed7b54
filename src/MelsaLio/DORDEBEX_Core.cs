/*
 * Defines the response wrapper and the repository contract; RepositoryBase runs lookups and
 * updates through its Db client, which must be assigned first.
 */
using System.Linq.Expressions;
using SqlSugar;

namespace DORDEBEX_Core
{
    public interface IDependency { }

    public class WebResponseContent
    {
        /// <summary>
        /// Success is derived, not stored: any non-null Message makes Status false.
        /// </summary>
        public bool Status => Message == null;

        public string Message { get; set; }

        public object Data { get; set; }
    }

    public interface IRepository<TEntity>
    {
        SqlSugarClient Db { get; }

        Task<TEntity> FindAsync(Expression<Func<TEntity, bool>> where);

        Task<bool> UpdateAsync(TEntity entity);
    }

    public class RepositoryBase<TEntity> : IRepository<TEntity>
    {
        public SqlSugarClient Db { get; set; }

        public Task<TEntity> FindAsync(Expression<Func<TEntity, bool>> where) => Db.Queryable<TEntity>().FirstAsync(where);

        /// <summary>
        /// Runs the update synchronously and gives true only when at least one row changed.
        /// </summary>
        public Task<bool> UpdateAsync(TEntity entity) => Task.FromResult(Db.Updateable(entity).ExecuteCommand() > 0);
    }
}
