// Stand-in for Pastel.Evolution.InventoryItem, an inventory (stock) item: a row of the host table
// StkItem, with its warehouse contexts in WhseStk. UserFields[name] writes the StkItem column of
// that name (the program sets Code, cSimpleCode, cExtDescription and iInvSegValue1ID..7ID so).
// Columns that only these properties use (no SQL text of the program names them) are added to
// the host schema by the stubs' database script: ItemGroup, cPackCode, iInvoiceTaxTypeID, iCreditNoteTaxTypeID,
// iGRVTaxTypeID, iRTSTaxTypeID, cBarCode, bServiceItem, bItemActive, bSerialItem, bStrictSerial,
// bCommissionItem, bLotItem, bLotMustExpire, fQtyOnHand.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Npgsql;

namespace Pastel.Evolution
{
    public class InventoryItem
    {
        private int stockLink;
        private string code = "";
        private double qtyOnHand;
        private readonly UserFieldCollection userFields = new UserFieldCollection();
        private readonly List<WarehouseContext> warehouseContexts = new List<WarehouseContext>();

        /// <summary>
        /// A new item, stored by Save.
        /// </summary>
        public InventoryItem()
        {
            Description = "";
            Description_2 = "";
            Description_3 = "";
            BarCode = "";
            Active = true;
        }

        /// <summary>
        /// Loads the item by StockLink; throws when there is none.
        /// </summary>
        public InventoryItem(int stockLink)
        {
            DataRow row = DatabaseContext.QueryRow("SELECT * FROM stkitem WHERE stocklink = @id", DatabaseContext.Param("id", stockLink));
            if (row == null)
                throw new InvalidOperationException("Inventory item " + stockLink + " does not exist.");
            Load(row);
        }

        /// <summary>
        /// Loads the item by code; throws when there is none.
        /// </summary>
        public InventoryItem(string code)
        {
            DataRow row = FindRow(code);
            if (row == null)
                throw new InvalidOperationException("Inventory item " + code + " does not exist.");
            Load(row);
        }

        private InventoryItem(DataRow row)
        {
            Load(row);
        }

        /// <summary>
        /// The item with that code, or null when there is none.
        /// </summary>
        public static InventoryItem GetByCode(string code)
        {
            DataRow row = FindRow(code);
            return row == null ? null : new InventoryItem(row);
        }

        /// <summary>
        /// StockLink, Code and Description_1 of the items matching where, sorted by orderBy; both are
        /// clauses in the program's SQL dialect ("" for none) and run like the program's own SQL.
        /// </summary>
        public static DataTable List(string where, string orderBy)
        {
            string sql = "SELECT StockLink, Code, Description_1 FROM StkItem";
            if (!string.IsNullOrEmpty(where) && where.Trim() != "")
                sql += " WHERE " + where;
            if (!string.IsNullOrEmpty(orderBy) && orderBy.Trim() != "")
                sql += " ORDER BY " + orderBy;
            return DatabaseContext.ExecuteCommandDataTable(sql);
        }

        private static DataRow FindRow(string code)
        {
            return DatabaseContext.QueryRow("SELECT * FROM stkitem WHERE code = @code ORDER BY stocklink LIMIT 1",
                DatabaseContext.Param("code", code ?? ""));
        }

        private void Load(DataRow row)
        {
            stockLink = DatabaseContext.ToInt(row["stocklink"]);
            code = DatabaseContext.ToStr(row["code"]);
            Description = DatabaseContext.ToStr(row["description_1"]);
            Description_2 = DatabaseContext.ToStr(row["description_2"]);
            Description_3 = DatabaseContext.ToStr(row["description_3"]);
            Group = InventoryGroup.FromStoredCode(DatabaseContext.ToStr(row["itemgroup"]));
            PackCode = row["cpackcode"] == DBNull.Value ? null : DatabaseContext.ToStr(row["cpackcode"]);
            DefaultInvoicingTaxType = DatabaseContext.ToInt(row["iinvoicetaxtypeid"]);
            DefaultCreditNoteTaxType = DatabaseContext.ToInt(row["icreditnotetaxtypeid"]);
            DefaultGoodsReceivedTaxType = DatabaseContext.ToInt(row["igrvtaxtypeid"]);
            DefaultReturnToSupplierTaxType = DatabaseContext.ToInt(row["irtstaxtypeid"]);
            BarCode = DatabaseContext.ToStr(row["cbarcode"]);
            IsServiceItem = DatabaseContext.ToBool(row["bserviceitem"]);
            Active = DatabaseContext.ToBool(row["bitemactive"]);
            IsWarehouseTracked = DatabaseContext.ToBool(row["whseitem"]);
            IsSerialTracked = DatabaseContext.ToBool(row["bserialitem"]);
            IsStrictSerialTracked = DatabaseContext.ToBool(row["bstrictserial"]);
            IsCommissionable = DatabaseContext.ToBool(row["bcommissionitem"]);
            IsLotTracked = DatabaseContext.ToBool(row["blotitem"]);
            _LotsExpire = DatabaseContext.ToBool(row["blotmustexpire"]);
            qtyOnHand = DatabaseContext.ToDouble(row["fqtyonhand"]);
        }

        /// <summary>
        /// StockLink; 0 until a new item is saved.
        /// </summary>
        public int ID
        {
            get { return stockLink; }
        }

        public long LongID
        {
            get { return stockLink; }
        }

        public string Code
        {
            get { return code; }
        }

        public string Description { get; set; }
        public string Description_2 { get; set; }
        public string Description_3 { get; set; }
        public InventoryGroup Group { get; set; }
        public string PackCode { get; set; }
        public int DefaultInvoicingTaxType { get; set; }
        public int DefaultCreditNoteTaxType { get; set; }
        public int DefaultGoodsReceivedTaxType { get; set; }
        public int DefaultReturnToSupplierTaxType { get; set; }
        public string BarCode { get; set; }
        public bool IsServiceItem { get; set; }
        public bool Active { get; set; }
        public bool IsWarehouseTracked { get; set; }
        public bool IsSerialTracked { get; set; }
        public bool IsStrictSerialTracked { get; set; }
        public bool IsCommissionable { get; set; }
        public bool IsLotTracked { get; set; }
        public bool _LotsExpire { get; set; }

        /// <summary>
        /// The quantity free to use: the quantity on hand (StkItem.fQtyOnHand) as last loaded.
        /// </summary>
        public double QtyFree
        {
            get { return qtyOnHand; }
        }

        public UserFieldCollection UserFields
        {
            get { return userFields; }
        }

        /// <summary>
        /// Warehouse contexts added since the item was loaded or created; Save stores them.
        /// </summary>
        public List<WarehouseContext> WarehouseContexts
        {
            get { return warehouseContexts; }
        }

        /// <summary>
        /// Inserts a new item or updates a stored one (properties and user fields), stores the
        /// warehouse contexts not yet stored, then reloads the item.
        /// </summary>
        public void Save()
        {
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            Dictionary<string, object> pending = userFields.Pending;
            AddValue(values, pending, "description_1", Description ?? "");
            AddValue(values, pending, "description_2", Description_2 ?? "");
            AddValue(values, pending, "description_3", Description_3 ?? "");
            AddValue(values, pending, "itemgroup", Group == null ? null : Group.Code);
            AddValue(values, pending, "cpackcode", PackCode);
            AddValue(values, pending, "iinvoicetaxtypeid", DefaultInvoicingTaxType);
            AddValue(values, pending, "icreditnotetaxtypeid", DefaultCreditNoteTaxType);
            AddValue(values, pending, "igrvtaxtypeid", DefaultGoodsReceivedTaxType);
            AddValue(values, pending, "irtstaxtypeid", DefaultReturnToSupplierTaxType);
            AddValue(values, pending, "cbarcode", BarCode ?? "");
            AddValue(values, pending, "bserviceitem", IsServiceItem);
            AddValue(values, pending, "bitemactive", Active);
            AddValue(values, pending, "whseitem", IsWarehouseTracked);
            AddValue(values, pending, "bserialitem", IsSerialTracked);
            AddValue(values, pending, "bstrictserial", IsStrictSerialTracked);
            AddValue(values, pending, "bcommissionitem", IsCommissionable);
            AddValue(values, pending, "blotitem", IsLotTracked);
            AddValue(values, pending, "blotmustexpire", _LotsExpire);
            foreach (KeyValuePair<string, object> field in pending)
                values.Add(new KeyValuePair<string, object>(DatabaseContext.Identifier(field.Key), field.Value));

            List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();
            StringBuilder sql = new StringBuilder();
            if (stockLink == 0)
            {
                if (!pending.ContainsKey("code") || DatabaseContext.ToStr(pending["code"]).Trim() == "")
                    throw new InvalidOperationException("A new inventory item needs a code.");

                StringBuilder names = new StringBuilder();
                for (int i = 0; i < values.Count; i++)
                {
                    names.Append(i == 0 ? "" : ", ").Append(values[i].Key);
                    sql.Append(i == 0 ? "" : ", ").Append("@p").Append(i);
                    parameters.Add(DatabaseContext.UntypedParam("p" + i, values[i].Value));
                }
                object id = DatabaseContext.QueryScalar("INSERT INTO stkitem (" + names + ") VALUES (" + sql + ") RETURNING stocklink", parameters.ToArray());
                stockLink = DatabaseContext.ToInt(id);
            }
            else
            {
                for (int i = 0; i < values.Count; i++)
                {
                    sql.Append(i == 0 ? "" : ", ").Append(values[i].Key).Append(" = @p").Append(i);
                    parameters.Add(DatabaseContext.UntypedParam("p" + i, values[i].Value));
                }
                parameters.Add(DatabaseContext.Param("id", stockLink));
                DatabaseContext.NonQuery("UPDATE stkitem SET " + sql + " WHERE stocklink = @id", parameters.ToArray());
            }

            foreach (WarehouseContext context in warehouseContexts)
            {
                if (context.Saved)
                    continue;
                SaveWarehouseContext(context);
                context.Saved = true;
            }

            userFields.Clear();
            DataRow row = DatabaseContext.QueryRow("SELECT * FROM stkitem WHERE stocklink = @id", DatabaseContext.Param("id", stockLink));
            if (row == null)
                throw new InvalidOperationException("Inventory item " + stockLink + " was not stored.");
            Load(row);
        }

        /// <summary>
        /// A property's column, unless a user field of the same name overrides it.
        /// </summary>
        private static void AddValue(List<KeyValuePair<string, object>> values, Dictionary<string, object> pending, string column, object value)
        {
            if (!pending.ContainsKey(column))
                values.Add(new KeyValuePair<string, object>(column, value));
        }

        /// <summary>
        /// Adds the item's WhseStk row for the context's warehouse unless it already exists. The
        /// group is the context's, else the item's, else empty.
        /// </summary>
        private void SaveWarehouseContext(WarehouseContext context)
        {
            InventoryGroup group = context.Group ?? Group;
            object exists = DatabaseContext.QueryScalar("SELECT 1 FROM whsestk WHERE whwhseid = @whse AND whstocklink = @item LIMIT 1",
                DatabaseContext.Param("whse", context.Warehouse.ID), DatabaseContext.Param("item", stockLink));
            if (exists != null)
                return;
            DatabaseContext.NonQuery("INSERT INTO whsestk (whwhseid, whstocklink, whstockgroup) VALUES (@whse, @item, @group)",
                DatabaseContext.Param("whse", context.Warehouse.ID), DatabaseContext.Param("item", stockLink),
                DatabaseContext.Param("group", group == null ? "" : group.Code));
        }
    }

    /// <summary>
    /// An inventory item's fields by StkItem column name; values set are written by Save.
    /// </summary>
    public class UserFieldCollection
    {
        private readonly Dictionary<string, object> pending = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            set
            {
                pending[DatabaseContext.Identifier(name)] = value;
            }
        }

        internal Dictionary<string, object> Pending
        {
            get { return pending; }
        }

        internal void Clear()
        {
            pending.Clear();
        }
    }
}
