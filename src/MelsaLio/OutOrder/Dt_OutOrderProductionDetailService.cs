/*
 * Inserts a production outbound detail row through the repository's database client and returns
 * the identity value the database assigned to it.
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
    /// 生产出库详情业务接口实现
    /// </summary>
    public class Dt_OutOrderProductionDetailService : ServiceBase<Dt_OutOrderProductionDetail, IDt_OutOrderProductionDetailRepository>, IDt_OutOrderProductionDetailService, IDependency
    {
        public int AddOrderProductionDetail(Dt_OutOrderProductionDetail productionDetail) 
        {
            // ExecuteReturnIdentity yields the new row's generated key as an int rather than an
            // affected-row count.
            return Repository.Db.Insertable(productionDetail).ExecuteReturnIdentity();
        }
    }
}
