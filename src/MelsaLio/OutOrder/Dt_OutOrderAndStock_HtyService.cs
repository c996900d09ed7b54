/*
 * Saves an outbound order-and-stock history record together with its linked Dt_OutOrderAndStock
 * navigation in one navigation insert.
 */
using DORDEBEX_Core;
using DORDEBEX_Core.BaseServices;
using DORDEBEX_IBusinessesRepository;
using DORDEBEX_IStorageOutOrderRepository;
using DORDEBEX_IStorageOutOrderServices;
using DORDEBEX_Model.Models;

namespace MelsaLio
{
    public class Dt_OutOrderAndStock_HtyService : ServiceBase<Dt_OutOrderAndStock_Hty, IDt_OutOrderAndStock_HtyRepository>, IDt_OutOrderAndStock_HtyService, IDependency
    {
        public bool InsertNav(Dt_OutOrderAndStock_Hty stock) 
        { 
            // Returns true only when the command reports at least one affected row.
            return Repository.Db.InsertNav(stock).Include(s =>s.Dt_OutOrderAndStock).ExecuteCommand()> 0;
        }
    }
}
