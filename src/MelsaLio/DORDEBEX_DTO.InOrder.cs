/*
 * Outbound order input carrying detail lines, each naming a lot and quantity.
 */
namespace DORDEBEX_DTO.InOrder
{
    public class OutOrderDto
    {
        public List<OutOrderDetailDto> Details { get; set; }
    }

    public class OutOrderDetailDto
    {
        public string Lot { get; set; }
        public decimal OutQuantity { get; set; }
    }
}
