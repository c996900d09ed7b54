/*
 * Entity classes for outbound orders, their detail lines, stores, stock rows, out-order/stock
 * links with history, and production records, each keyed by an int Id.
 */
namespace DORDEBEX_Model.Models
{
    /// <summary>
    /// By declaration order QualityInspection is 0 and Others is 1.
    /// </summary>
    public enum StockStatusEnum { QualityInspection, Others }

    /// <summary>
    /// Compared as int against Dt_OutOrder.Status, so PrtialOut is 0 and FinishOut is 1; reordering
    /// would change what stored values mean.
    /// </summary>
    public enum OutOrderStatusEnum { PrtialOut, FinishOut }

    public class Dt_OutOrder
    {
        public int Id { get; set; }
        public string OrderNo { get; set; }
        public int StoreId { get; set; }
        public int Status { get; set; }
        public int TotalDetails { get; set; }
        public int ExecutedDetails { get; set; }
        public DateTime? CompleteDate { get; set; }
    }

    public class Dt_OutOrderDetail
    {
        public int Id { get; set; }
        public string OrderNo { get; set; }
        public string Lot { get; set; }
        public decimal OutQuantity { get; set; }
    }

    public class Dt_Store
    {
        public int Id { get; set; }
    }

    public class DtStockInfo
    {
        public int Id { get; set; }
        public int Status { get; set; }
        public decimal Volume { get; set; }
        public string Lot { get; set; }
    }

    public class Dt_OutOrderAndStock
    {
        public int Id { get; set; }
        public string LocationID { get; set; }
        public string OrderNum { get; set; }
        public string PalletCode { get; set; }
        /// <summary>
        /// This and Dt_OutOrderAndStock on the history class point at each other; DeleteNavigation
        /// follows this one to remove the history row along with the link.
        /// </summary>
        public Dt_OutOrderAndStock_Hty Dt_OutOrderAndStock_Hty { get; set; }
    }

    public class Dt_OutOrderAndStock_Hty
    {
        public int Id { get; set; }
        public Dt_OutOrderAndStock Dt_OutOrderAndStock { get; set; }
    }

    public class Dt_OutOrderProduction
    {
        public int Id { get; set; }
    }

    public class Dt_OutOrderProductionDetail
    {
        public int Id { get; set; }
    }
}
