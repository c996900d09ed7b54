/*
 * Finds stock for an outbound order and moves the order's status forward. GetOutboundStockAsync
 * loads the order's detail lines, then the order header, then its warehouse. It stops with a
 * message at the first one that is missing, and otherwise narrows stock to the lots the details
 * name. When the response reports success, it saves the order and calls OutOrderUpdatedAsync,
 * which sets the status from the executed and total detail counts.
 */
using DORDEBEX_Core;
using DORDEBEX_Core.BaseServices;
using DORDEBEX_IStorageOutOrderRepository;
using DORDEBEX_IStorageOutOrderServices;
using DORDEBEX_Model.Models;
using Mapster;
using SqlSugar;
using DORDEBEX_DTO.InOrder;
using DORDEBEX_IBusinessesRepository;

namespace MelsaLio
{
    public class Dt_OutOrderService : ServiceBase<Dt_OutOrder, IDt_OutOrderRepository>, IDt_OutOrderService, IDependency
    {
        public async Task<WebResponseContent> GetOutboundStockAsync(string orderNo)
        {
            WebResponseContent response = new WebResponseContent();

            var orderDetailInfo = await Repository.GetDt_OutOrderDetailAsync(a => a.OrderNo == orderNo);
            if (orderDetailInfo.Count == 0)
            {
                response.Message = @$"未查找到出库单号为{orderNo}的出库单详情";
                return response;
            }

            var outOrderInfo = await Repository.FindAsync(a => a.OrderNo == orderNo);
            if (outOrderInfo == null)
            {
                response.Message = @$"未查找到出库单号为{orderNo}的出库单";
                return response;
            }

            var dtstoreInfo = await Repository.GetDt_StoreAsync(a => a.Id == outOrderInfo.StoreId);
            if (dtstoreInfo == null)
            {
                response.Message = $"未查找到编号为{outOrderInfo.StoreId}的仓库";
                return response;
            }

            // Selects stock whose status is QualityInspection, or whose status is Others and whose
            // Volume is above zero.
            var filteredStocks = await Repository.GetStockInfoAsync(con => con.Status == (int)StockStatusEnum.QualityInspection ||
                                        con.Status == (int)StockStatusEnum.Others && con.Volume > 0);

            if (filteredStocks == null || filteredStocks.Count == 0)
            {
                response.Message = "暂无库存信息";
                return response;
            }

            var outOrderDto = outOrderInfo.Adapt<OutOrderDto>();
            outOrderDto.Details = orderDetailInfo.Adapt<List<OutOrderDetailDto>>();

            // A stock stays only if some detail line has the same Lot and an OutQuantity below the
            // stock's Volume. For example, Volume 10 is dropped against OutQuantity 10 and kept
            // against OutQuantity 8.
            filteredStocks = filteredStocks
           .Where(con => outOrderDto.Details.Any(a => a.Lot == con.Lot
                    && con.Volume > a.OutQuantity))
           .ToList();


            var pickedStocks = PickStocks(filteredStocks);
            if (pickedStocks.Count == 0)
            {
                response.Message = "库存不足选择";
                return response;
            }

            response.Data = pickedStocks;

            if (response.Status)
            {
                // The order is saved here, then saved again in OutOrderUpdatedAsync when its
                // counts set a new status.
                await this.UpdateAsync(outOrderInfo);
                await OutOrderUpdatedAsync(outOrderInfo);
            }

            return response;
        }

        public async Task<bool> OutOrderUpdatedAsync(Dt_OutOrder outOrder)
        {
            DateTime? completedate = null;


            // Equality is checked first. So Total 5 with Executed 5 gives FinishOut with
            // CompleteDate set to now, 5 with 2 gives PrtialOut with CompleteDate cleared to null,
            // and 0 with 0 also counts as finished.
            if (outOrder.TotalDetails == outOrder.ExecutedDetails)
            {
                outOrder.Status = (int)OutOrderStatusEnum.FinishOut;
                completedate = DateTime.Now;
            }
            else if (outOrder.ExecutedDetails > 0)
            {
                outOrder.Status = (int)OutOrderStatusEnum.PrtialOut;
            }
            else
            {
                // Nothing has been executed yet, so the status and date are left as they are and
                // no update is sent.
                return false;
            }

            outOrder.CompleteDate = completedate;

            return await this.UpdateAsync(outOrder);
        }


        public List<DtStockInfo> PickStocks(List<DtStockInfo> filteredStocks)
        {
            return filteredStocks;
        }


    }
}
