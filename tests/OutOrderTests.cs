/*
 * xUnit tests drive the out-order services against the in-memory SqlSugar client; xUnit builds a
 * new instance per test, so each starts with an empty db and an unsaved order. They cover the
 * message sequence of GetOutboundStockAsync, partial-status saving, identity returns and a link
 * record's full cycle with its history.
 */
using DORDEBEX_IBusinessesRepository;
using DORDEBEX_IStorageOutOrderRepository;
using DORDEBEX_Model.Models;
using SqlSugar;
using Xunit;

namespace MelsaLio.Tests
{
    public class OutOrderTests
    {
        private readonly SqlSugarClient db = new();
        private readonly Dt_OutOrderService service = new();
        private readonly Dt_OutOrder order = new() { OrderNo = "A", StoreId = 1, Status = 9, TotalDetails = 2 };

        public OutOrderTests() => service.Repository = new Dt_OutOrderRepository { Db = db };

        /// <summary>
        /// Inserts one row, then reruns the outbound lookup for order A and returns only its
        /// message, showing which missing piece now stops it.
        /// </summary>
        private async Task<string> Outbound(object row)
        {
            db.Insertable(row).ExecuteReturnIdentity();
            return (await service.GetOutboundStockAsync("A")).Message;
        }

        [Fact]
        public async Task OutboundStockStopsAtEachMissingPartThenSavesOrder()
        {
            // Set before the order is inserted, so the stored copy already counts both details as
            // executed when the final save marks it finished.
            order.ExecutedDetails = 2;
            Assert.EndsWith("详情", await Outbound(new DtStockInfo { Lot = "L", Status = 1 }));
            Assert.EndsWith("的出库单", await Outbound(new Dt_OutOrderDetail { OrderNo = "A", Lot = "L", OutQuantity = 1 }));
            Assert.EndsWith("仓库", await Outbound(order));
            // With a store present the lookup reaches stock, yet the status-1 lot-L row inserted
            // first is not counted.
            Assert.Equal("暂无库存信息", await Outbound(new Dt_Store()));
            Assert.Equal("库存不足选择", await Outbound(new DtStockInfo { Lot = "M", Volume = 2 }));
            Assert.Equal("库存不足选择", await Outbound(new DtStockInfo { Lot = "L", Volume = 1 }));
            // A second lot-L row of volume 2 is the first state expected to succeed, shown by a
            // null message.
            Assert.Null(await Outbound(new DtStockInfo { Lot = "L", Volume = 2 }));
            Assert.Single((List<DtStockInfo>)(await service.GetOutboundStockAsync("A")).Data);
            Assert.Equal((int)OutOrderStatusEnum.FinishOut, (await service.Repository.FindAsync(o => true)).Status);
        }

        [Fact]
        public async Task OutOrderUpdatedSavesPartialOnceExecuted()
        {
            // The stub writes Id 1 back onto order, so the later updates find the saved row.
            db.Insertable(order).ExecuteReturnIdentity();
            Assert.False(await service.OutOrderUpdatedAsync(order));
            order.ExecutedDetails = 1;
            Assert.True(await service.OutOrderUpdatedAsync(order));
            Assert.Equal((int)OutOrderStatusEnum.PrtialOut, (await service.Repository.FindAsync(o => true)).Status);
        }

        [Fact]
        public void AddOrderProductionReturnsNewIdentity()
        {
            // Each first insert into an empty table gets identity 1.
            Assert.Equal(1, new Dt_OutOrderProductionService { Repository = new Dt_OutOrderProductionRepository { Db = db } }.AddOrderProduction(new()));
            Assert.Equal(1, new Dt_OutOrderProductionDetailService { Repository = new Dt_OutOrderProductionDetailRepository { Db = db } }.AddOrderProductionDetail(new()));
        }

        [Fact]
        public async Task RecordWithHistoryIsInsertedFoundUpdatedAndDeleted()
        {
            var stocks = new Dt_OutOrderAndStockService { Repository = new Dt_OutOrderAndStockRepository { Db = db } };
            var history = new Dt_OutOrderAndStock_HtyService { Repository = new Dt_OutOrderAndStock_HtyRepository { Db = db } };
            var stock = new Dt_OutOrderAndStock { LocationID = "L", OrderNum = "O", PalletCode = "P" };
            Assert.True(history.InsertNav(stock.Dt_OutOrderAndStock_Hty = new() { Dt_OutOrderAndStock = stock }));
            Assert.Null(await stocks.GetOrderAndStock("L", "X"));
            stock = await stocks.GetOrderAndStock(null, "O", "P");
            stock.PalletCode = "Q";
            Assert.True(stocks.UpdateNavOrderStock(stock));
            Assert.True(stocks.DeleteNavOrderStock(await stocks.GetOrderAndStock(palletCode: "Q")));
            // DeleteNavigation also removed the history row, so both tables end empty.
            Assert.Null(await stocks.GetOrderAndStock());
            Assert.Null(await history.Repository.FindAsync(h => true));
        }
    }
}
