/*
 * Inserts a production outbound order row through the repository's database client and returns its
 * database-generated identity.
 */
using DORDEBEX_Core;
using DORDEBEX_Core.BaseServices;
using DORDEBEX_IBusinessesRepository;
using DORDEBEX_IStorageOutOrderRepository;
using DORDEBEX_IStorageOutOrderServices;
using DORDEBEX_Model.Models;

namespace MelsaLio
{
    /// <summary>
    /// 生产出库业务接口实现
    /// </summary>
    public class Dt_OutOrderProductionService : ServiceBase<Dt_OutOrderProduction, IDt_OutOrderProductionRepository>, IDt_OutOrderProductionService, IDependency
    {
        public int AddOrderProduction(Dt_OutOrderProduction production)
        {
            // The returned value is the new row's key, not a count of affected rows.
            return Repository.Db.Insertable(production).ExecuteReturnIdentity();
        }
    }
}
