// Stand-in for the SqlSugar ORM: each client keeps its tables in memory.
using System.Linq.Expressions;
using System.Reflection;

namespace SqlSugar
{
    public class SqlSugarClient
    {
        private readonly Dictionary<Type, List<object>> tables = new();

        internal static int Id(object row) => ((dynamic)row).Id;

        private static object Copy(object row) => row.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(row, null)!;

        private List<object> Table(Type type) => tables.TryGetValue(type, out var table) ? table : tables[type] = new();

        /// <summary>
        /// Sets the Id on the caller's own object to the table's highest Id plus one, which
        /// SqlSugar's ExecuteReturnIdentity does not do; the tests update rows relying on that Id.
        /// </summary>
        private int Insert(object row)
        {
            var table = Table(row.GetType());
            ((dynamic)row).Id = table.Count == 0 ? 1 : table.Max(Id) + 1;
            table.Add(Copy(row));
            return 1;
        }

        private int Update(object row)
        {
            var removed = Delete(row);
            if (removed > 0) Table(row.GetType()).Add(Copy(row));
            return removed;
        }

        private int Delete(object row) => Table(row.GetType()).RemoveAll(r => Id(r) == Id(row));

        public SugarCommand<T> Insertable<T>(T row) => new(Insert, row);
        public SugarCommand<T> Updateable<T>(T row) => new(Update, row);
        public SugarCommand<T> InsertNav<T>(T row) => new(Insert, row);
        public SugarCommand<T> UpdateNav<T>(T row) => new(Update, row);
        public SugarCommand<T> DeleteNav<T>(T row) => new(Delete, row);
        public SugarQueryable<T> Queryable<T>() => new(Table(typeof(T)).Select(Copy).Cast<T>());
    }

    public class SugarCommand<T>(Func<object, int> run, T row)
    {
        private readonly List<object> rows = new() { row! };

        public SugarCommand<T> Include<TNav>(Func<T, TNav> navigation)
        {
            var nav = navigation(row);
            if (nav != null) rows.Add(nav);
            return this;
        }

        public int ExecuteCommand() => rows.Sum(run);
        public int ExecuteReturnIdentity() => ExecuteCommand() > 0 ? SqlSugarClient.Id(row!) : 0;
    }

    public class SugarQueryable<T>(IEnumerable<T> rows)
    {
        public SugarQueryable<T> Where(Expression<Func<T, bool>> where)
        {
            rows = rows.Where(where.Compile());
            return this;
        }

        public Task<List<T>> ToListAsync() => Task.FromResult(rows.ToList());
        public Task<T> FirstAsync(Expression<Func<T, bool>> where) => Task.FromResult(rows.FirstOrDefault(where.Compile()));
    }
}
