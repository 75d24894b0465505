// Stand-in for Pastel.Evolution.WarehouseContext, an inventory item held in a warehouse: a row of
// the host table WhseStk (WHWhseID, WHStockLink, WHStockGroup), written by InventoryItem.Save.
namespace Pastel.Evolution
{
    public class WarehouseContext
    {
        private readonly Warehouse warehouse;

        public WarehouseContext(InventoryItem item, Warehouse warehouse)
        {
            this.warehouse = warehouse;
        }

        public Warehouse Warehouse
        {
            get { return warehouse; }
        }

        /// <summary>
        /// The item's group in this warehouse; when unset, the item's own group is stored.
        /// </summary>
        public InventoryGroup Group { get; set; }

        internal bool Saved { get; set; }
    }
}
