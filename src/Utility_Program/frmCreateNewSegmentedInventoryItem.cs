/*
 * A Windows Forms screen that creates a new segmented stock item from an existing one. On load it
 * sets the thread culture, titles seven segment boxes from _etblInvSegType and fills each group
 * lookup with its _etblInvSegGroup rows. Typing a code looks up a matching stock item, preselects
 * its group and value in each of the seven segment pairs, and keeps it in oneWeCopyingFrom. Every
 * group or value change rebuilds the proposed code in txtNewSegmentedCode. Create Item, which is
 * enabled only after a successful lookup, saves a new InventoryItem in one transaction and copies
 * warehouses, stock groups, supplier links and price list prices from the source item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pastel.Evolution;
using ThymeTech;
using System.Threading;
using System.Globalization;

namespace Utility_Program
{
    public partial class frmCreateNewSegmentedInventoryItem : Form
    {
        /// <summary>
        /// Shared query buffer, overwritten by every handler before it runs a command, so its value
        /// never carries between methods.
        /// </summary>
        private string sql;
        /// <summary>
        /// The item found by txtItemCode_TextChanged and copied by cmdCreate_Click. The create
        /// button is only enabled after this is assigned, and it is disabled again when a lookup
        /// fails, so a click always works on the last item that matched.
        /// </summary>
        private InventoryItem oneWeCopyingFrom;

        public frmCreateNewSegmentedInventoryItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the filtered group rows into a new table with the same three columns as the
        /// _etblInvSegGroup query, so each lookup gets its own data source. An empty array gives an
        /// empty table with those columns, which Load uses to disable that segment's lookups.
        /// </summary>
        private DataTable ToDataTable(DataRow[] drData)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("idInvSegGroup", typeof(Int32));
            dt.Columns.Add("iInvSegTypeID", typeof(Int32));
            dt.Columns.Add("cDescription", typeof(String));

            foreach (DataRow dr in drData)
            {
                // ImportRow keeps the source values and row state, matching them to the new
                // table's columns by name.
                dt.ImportRow(dr);
            }

            return dt;
        }

        //====================================================================================================

        private void frmCreateNewSegmentedInventoryItem_Load(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------------------
            // Set the application culture
            //------------------------------------------------------------------------------------------------
            CultureInfo _culture = new CultureInfo("en-ZA");
            // The culture is en-ZA with a year-first short date and "." for both number and
            // currency decimals, so dates and numbers format the same way whatever the machine's
            // regional settings are.
            _culture.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
            _culture.DateTimeFormat.LongDatePattern = "dd MMM yyyy";
            _culture.NumberFormat.NumberDecimalSeparator = ".";
            _culture.NumberFormat.CurrencyDecimalSeparator = ".";

            // Both cultures are set on the current thread, which is the UI thread that runs this
            // form's later event handlers.
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _culture;

            //------------------------------------------------------------------------------------------------
            // Populate segment types
            //------------------------------------------------------------------------------------------------
            sql = "SELECT idInvSegType, cDescription "
                + "FROM _etblInvSegType "
                + "ORDER BY idInvSegType ";

            // The segment types are ordered by idInvSegType, so row 0 titles box 1, row 1 titles
            // box 2 and so on.
            DataTable dtMain = DatabaseContext.ExecuteCommandDataTable(sql);

            // Without segment types the form cannot be used, so it reports the problem and closes
            // instead of filling any lookup.
            if ((dtMain == null) || (dtMain.Rows.Count == 0))
            {
                MessageBox.Show("Please setup relevant segment types for inventory items", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            else
            {
                // Titles are upper-cased descriptions of the first seven types; the boxes keep
                // their designer text only when this branch is not reached.
                grpSegmentType1.Text = dtMain.Rows[0]["cDescription"].ToString().ToUpper();
                grpSegmentType2.Text = dtMain.Rows[1]["cDescription"].ToString().ToUpper();
                grpSegmentType3.Text = dtMain.Rows[2]["cDescription"].ToString().ToUpper();
                grpSegmentType4.Text = dtMain.Rows[3]["cDescription"].ToString().ToUpper();
                grpSegmentType5.Text = dtMain.Rows[4]["cDescription"].ToString().ToUpper();
                grpSegmentType6.Text = dtMain.Rows[5]["cDescription"].ToString().ToUpper();
                grpSegmentType7.Text = dtMain.Rows[6]["cDescription"].ToString().ToUpper();



                //------------------------------------------------------------------------------------------------
                // Populate segment groups
                //------------------------------------------------------------------------------------------------
                sql = "SELECT idInvSegGroup, iInvSegTypeID, cDescription "
                    + "FROM _etblInvSegGroup ";

                // All groups for all types are read in one query and split in memory below, rather
                // than queried once per type.
                DataTable dtAllSegmentGroups = DatabaseContext.ExecuteCommandDataTable(sql);

                if ((dtAllSegmentGroups == null) || (dtAllSegmentGroups.Rows.Count == 0))
                {
                    // With no groups at all there is nothing to choose, so the form closes the
                    // same way as for missing types.
                    MessageBox.Show("Please setup relevant segment groups for inventory items", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
                else
                {
                    //------------------------------------------------------------------------------------------------
                    // Load Segments for each segment type
                    //------------------------------------------------------------------------------------------------
                    DataTable dtInvSegGroup1 = ToDataTable(dtAllSegmentGroups.Select("iInvSegTypeID = 1"));
                    // Each filter uses the literal type id 1 to 7, so box N lists the groups whose
                    // iInvSegTypeID equals N.
                    DataTable dtInvSegGroup2 = ToDataTable(dtAllSegmentGroups.Select("iInvSegTypeID = 2"));
                    DataTable dtInvSegGroup3 = ToDataTable(dtAllSegmentGroups.Select("iInvSegTypeID = 3"));
                    DataTable dtInvSegGroup4 = ToDataTable(dtAllSegmentGroups.Select("iInvSegTypeID = 4"));
                    DataTable dtInvSegGroup5 = ToDataTable(dtAllSegmentGroups.Select("iInvSegTypeID = 5"));
                    DataTable dtInvSegGroup6 = ToDataTable(dtAllSegmentGroups.Select("iInvSegTypeID = 6"));
                    DataTable dtInvSegGroup7 = ToDataTable(dtAllSegmentGroups.Select("iInvSegTypeID = 7"));

                    cmbSegmentType1Group.Properties.DataSource = dtInvSegGroup1;
                    cmbSegmentType2Group.Properties.DataSource = dtInvSegGroup2;
                    cmbSegmentType3Group.Properties.DataSource = dtInvSegGroup3;
                    cmbSegmentType4Group.Properties.DataSource = dtInvSegGroup4;
                    cmbSegmentType5Group.Properties.DataSource = dtInvSegGroup5;
                    cmbSegmentType6Group.Properties.DataSource = dtInvSegGroup6;
                    cmbSegmentType7Group.Properties.DataSource = dtInvSegGroup7;

                    // These handlers are added on top of the designer's group handlers. The
                    // designer handler runs first and reloads the value list, clearing the value,
                    // and then this one rebuilds the proposed code from the cleared value.
                    cmbSegmentType1Group.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType2Group.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType3Group.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType4Group.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType5Group.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType6Group.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType7Group.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);


                    // A type with no groups gets disabled lookups. For example, if only types 1 to
                    // 3 have groups, boxes 4 to 7 stay greyed out and add nothing to the code.
                    cmbSegmentType1Group.Enabled = dtInvSegGroup1.Rows.Count > 0;
                    cmbSegmentType2Group.Enabled = dtInvSegGroup2.Rows.Count > 0;
                    cmbSegmentType3Group.Enabled = dtInvSegGroup3.Rows.Count > 0;
                    cmbSegmentType4Group.Enabled = dtInvSegGroup4.Rows.Count > 0;
                    cmbSegmentType5Group.Enabled = dtInvSegGroup5.Rows.Count > 0;
                    cmbSegmentType6Group.Enabled = dtInvSegGroup6.Rows.Count > 0;
                    cmbSegmentType7Group.Enabled = dtInvSegGroup7.Rows.Count > 0;

                    // A value lookup is usable only when its group lookup is, since its list
                    // depends on the chosen group.
                    cmbSegmentType1Value.Enabled = cmbSegmentType1Group.Enabled;
                    cmbSegmentType2Value.Enabled = cmbSegmentType2Group.Enabled;
                    cmbSegmentType3Value.Enabled = cmbSegmentType3Group.Enabled;
                    cmbSegmentType4Value.Enabled = cmbSegmentType4Group.Enabled;
                    cmbSegmentType5Value.Enabled = cmbSegmentType5Group.Enabled;
                    cmbSegmentType6Value.Enabled = cmbSegmentType6Group.Enabled;
                    cmbSegmentType7Value.Enabled = cmbSegmentType7Group.Enabled;

                    // Value changes also rebuild the proposed code, so choosing, for example,
                    // "RED" updates txtNewSegmentedCode at once.
                    cmbSegmentType1Value.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType2Value.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType3Value.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType4Value.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType5Value.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType6Value.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);
                    cmbSegmentType7Value.EditValueChanged += new System.EventHandler(this.cmbSegmentTypeXValue_EditValueChanged);

                    // Yellow marks that no source item has been matched yet; the lookup handler
                    // turns it white on a match and back to yellow on a failure.
                    txtItemCode.BackColor = Color.Yellow;
                }
            }
        }

        //====================================================================================================

        private void txtItemCode_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. Any failure, including finding no item, falls through to
            // the catch, which resets the screen.
            try
            {
                //------------------------------------------------------------------------------------------------
                // Select simple item
                //------------------------------------------------------------------------------------------------
                sql = "SELECT S.Code, "
                    + "       IsNull(SegVal1.iInvSegGroupID, 0) AS [iInvSegGroup1ID], IsNull(S.iInvSegValue1ID, 0) AS iInvSegValue1ID, "
                    + "       IsNull(SegVal2.iInvSegGroupID, 0) AS [iInvSegGroup2ID], IsNull(S.iInvSegValue2ID, 0) AS iInvSegValue2ID, "
                    + "       IsNull(SegVal3.iInvSegGroupID, 0) AS [iInvSegGroup3ID], IsNull(S.iInvSegValue3ID, 0) AS iInvSegValue3ID, "
                    + "       IsNull(SegVal4.iInvSegGroupID, 0) AS [iInvSegGroup4ID], IsNull(S.iInvSegValue4ID, 0) AS iInvSegValue4ID, "
                    + "       IsNull(SegVal5.iInvSegGroupID, 0) AS [iInvSegGroup5ID], IsNull(S.iInvSegValue5ID, 0) AS iInvSegValue5ID, "
                    + "       IsNull(SegVal6.iInvSegGroupID, 0) AS [iInvSegGroup6ID], IsNull(S.iInvSegValue6ID, 0) AS iInvSegValue6ID, "
                    + "       IsNull(SegVal7.iInvSegGroupID, 0) AS [iInvSegGroup7ID], IsNull(S.iInvSegValue7ID, 0) AS iInvSegValue7ID, "
                    + "       S.StockLink "
                    + "FROM StkItem S LEFT JOIN _etblInvSegValue SegVal1 ON S.iInvSegValue1ID = SegVal1.idInvSegValue "
                    + "               LEFT JOIN _etblInvSegValue SegVal2 ON S.iInvSegValue2ID = SegVal2.idInvSegValue "
                    + "               LEFT JOIN _etblInvSegValue SegVal3 ON S.iInvSegValue3ID = SegVal3.idInvSegValue "
                    + "               LEFT JOIN _etblInvSegValue SegVal4 ON S.iInvSegValue4ID = SegVal4.idInvSegValue "
                    + "               LEFT JOIN _etblInvSegValue SegVal5 ON S.iInvSegValue5ID = SegVal5.idInvSegValue "
                    + "               LEFT JOIN _etblInvSegValue SegVal6 ON S.iInvSegValue6ID = SegVal6.idInvSegValue "
                    + "               LEFT JOIN _etblInvSegValue SegVal7 ON S.iInvSegValue7ID = SegVal7.idInvSegValue "
                    + "WHERE S.Code LIKE '" + txtItemCode.Text.Replace("'", "''") + "/%' ";

                // The pattern is the typed text followed by "/" and anything after it, so typing
                // "ABC" matches an item whose code starts with "ABC/". Quotes in the text are
                // doubled before they are placed in the literal.
                DataRow drItem = DatabaseContext.ExecuteCommandSingleRow(sql);

                if (drItem == null)
                {
                    // An empty result is turned into an exception so that the "not found" case
                    // uses the same reset path as any other error.
                    throw new Exception();
                }
                else
                {
                    txtItemCode.BackColor = Color.White;

                    //------------------------------------------------------------------------------------------------
                    // Populate segment type groups
                    //------------------------------------------------------------------------------------------------
                    int iInvSegGroup1ID = int.Parse(drItem["iInvSegGroup1ID"].ToString());
                    // The query wraps every id in IsNull(..., 0), so DBNull never reaches
                    // int.Parse. A segment the item lacks becomes 0 for both its group and its
                    // value.
                    int iInvSegGroup2ID = int.Parse(drItem["iInvSegGroup2ID"].ToString());
                    int iInvSegGroup3ID = int.Parse(drItem["iInvSegGroup3ID"].ToString());
                    int iInvSegGroup4ID = int.Parse(drItem["iInvSegGroup4ID"].ToString());
                    int iInvSegGroup5ID = int.Parse(drItem["iInvSegGroup5ID"].ToString());
                    int iInvSegGroup6ID = int.Parse(drItem["iInvSegGroup6ID"].ToString());
                    int iInvSegGroup7ID = int.Parse(drItem["iInvSegGroup7ID"].ToString());

                    int iInvSegValue1ID = int.Parse(drItem["iInvSegValue1ID"].ToString());
                    int iInvSegValue2ID = int.Parse(drItem["iInvSegValue2ID"].ToString());
                    int iInvSegValue3ID = int.Parse(drItem["iInvSegValue3ID"].ToString());
                    int iInvSegValue4ID = int.Parse(drItem["iInvSegValue4ID"].ToString());
                    int iInvSegValue5ID = int.Parse(drItem["iInvSegValue5ID"].ToString());
                    int iInvSegValue6ID = int.Parse(drItem["iInvSegValue6ID"].ToString());
                    int iInvSegValue7ID = int.Parse(drItem["iInvSegValue7ID"].ToString());

                    // Each group must be set before its value. Setting a group raises
                    // EditValueChanged, which reloads that value list and clears the value, so
                    // setting the value first would be lost.
                    cmbSegmentType1Group.EditValue = iInvSegGroup1ID;
                    cmbSegmentType1Value.EditValue = iInvSegValue1ID;
                    cmbSegmentType2Group.EditValue = iInvSegGroup2ID;
                    cmbSegmentType2Value.EditValue = iInvSegValue2ID;
                    cmbSegmentType3Group.EditValue = iInvSegGroup3ID;
                    cmbSegmentType3Value.EditValue = iInvSegValue3ID;
                    cmbSegmentType4Group.EditValue = iInvSegGroup4ID;
                    cmbSegmentType4Value.EditValue = iInvSegValue4ID;
                    cmbSegmentType5Group.EditValue = iInvSegGroup5ID;
                    cmbSegmentType5Value.EditValue = iInvSegValue5ID;
                    cmbSegmentType6Group.EditValue = iInvSegGroup6ID;
                    cmbSegmentType6Value.EditValue = iInvSegValue6ID;
                    cmbSegmentType7Group.EditValue = iInvSegGroup7ID;
                    cmbSegmentType7Value.EditValue = iInvSegValue7ID;

                    //------------------------------------------------------------------------------------------------
                    // Set "copying from" item
                    //------------------------------------------------------------------------------------------------
                    oneWeCopyingFrom = new InventoryItem(int.Parse(drItem["StockLink"].ToString()));

                    cmdCreate.Enabled = true;
                }
            }
            catch
            {
                // Resetting the colour, the button and all fourteen lookups keeps the screen from
                // showing segments of an item that no longer matches the typed text.
                txtItemCode.BackColor = Color.Yellow;
                cmdCreate.Enabled = false;

                cmbSegmentType1Group.EditValue = null;
                cmbSegmentType1Value.EditValue = null;
                cmbSegmentType2Group.EditValue = null;
                cmbSegmentType2Value.EditValue = null;
                cmbSegmentType3Group.EditValue = null;
                cmbSegmentType3Value.EditValue = null;
                cmbSegmentType4Group.EditValue = null;
                cmbSegmentType4Value.EditValue = null;
                cmbSegmentType5Group.EditValue = null;
                cmbSegmentType5Value.EditValue = null;
                cmbSegmentType6Group.EditValue = null;
                cmbSegmentType6Value.EditValue = null;
                cmbSegmentType7Group.EditValue = null;
                cmbSegmentType7Value.EditValue = null;
            }
        }

        //====================================================================================================

        private void PopulateSegmentTypeGroupValues(DevExpress.XtraEditors.LookUpEdit cmbIn, DevExpress.XtraEditors.LookUpEdit cmbOut)
        {
            // A null group means nothing was chosen, so the value list keeps its old data source
            // and only its selection is cleared.
            if (cmbIn.EditValue != null)
            {
                // Only the values that belong to the chosen group are loaded. The id, value and
                // description columns match those set on the value lookups in the designer, where
                // cValue is displayed and idInvSegValue is the stored value.
                sql = "SELECT idInvSegValue, cValue, cDescription "
                    + "FROM _etblInvSegValue "
                    + "WHERE iInvSegGroupID = " + (cmbIn.EditValue == null ? "" : cmbIn.EditValue.ToString()) + "ORDER BY idInvSegValue ";

                cmbOut.Properties.DataSource = DatabaseContext.ExecuteCommandDataTable(sql);
                // Clearing the value after a reload stops an id from the previous group staying
                // selected under the new one.
                cmbOut.EditValue = null;
            }
            else
            {
                cmbOut.EditValue = null;
            }
        }

        private void cmbSegmentType1Group_EditValueChanged(object sender, EventArgs e)
        {
            // Each of these seven handlers pairs a group lookup with its own value lookup; they
            // differ only in the segment number they pass.
            PopulateSegmentTypeGroupValues(cmbSegmentType1Group, cmbSegmentType1Value);
        }

        private void cmbSegmentType2Group_EditValueChanged(object sender, EventArgs e)
        {
            PopulateSegmentTypeGroupValues(cmbSegmentType2Group, cmbSegmentType2Value);
        }

        private void cmbSegmentType3Group_EditValueChanged(object sender, EventArgs e)
        {
            PopulateSegmentTypeGroupValues(cmbSegmentType3Group, cmbSegmentType3Value);
        }

        private void cmbSegmentType4Group_EditValueChanged(object sender, EventArgs e)
        {
            PopulateSegmentTypeGroupValues(cmbSegmentType4Group, cmbSegmentType4Value);
        }

        private void cmbSegmentType5Group_EditValueChanged(object sender, EventArgs e)
        {
            PopulateSegmentTypeGroupValues(cmbSegmentType5Group, cmbSegmentType5Value);
        }

        private void cmbSegmentType6Group_EditValueChanged(object sender, EventArgs e)
        {
            PopulateSegmentTypeGroupValues(cmbSegmentType6Group, cmbSegmentType6Value);
        }

        private void cmbSegmentType7Group_EditValueChanged(object sender, EventArgs e)
        {
            PopulateSegmentTypeGroupValues(cmbSegmentType7Group, cmbSegmentType7Value);
        }

        //====================================================================================================

        private void cmdCreate_Click(object sender, EventArgs e)
        {
            // Every error, both from the duplicate check and from the creation steps, ends in the
            // one catch, which rolls back any open transaction and shows the message.
            try
            {
                // The proposed code is checked before the transaction starts, so a duplicate
                // throws while nothing is pending and the catch has nothing to roll back.
                sql = "SELECT Code FROM StkItem WHERE Code = '" + txtNewSegmentedCode.Text.Replace("'", "''") + "' ";
                DataTable check = DatabaseContext.ExecuteCommandDataTable(sql);

                if ((check != null) && (check.Rows.Count > 0))
                {
                    throw new Exception("The selected segmented item already exists");
                }
                else
                {
                    // From here until CommitTran, the item save, warehouse links and the copied
                    // supplier and price rows are in one transaction, so a later failure can roll
                    // back the earlier steps.
                    DatabaseContext.BeginTran();

                    //------------------------------------------------------------------------------------------------
                    // Create new item
                    //------------------------------------------------------------------------------------------------
                    InventoryItem oneWeCreating = new Pastel.Evolution.InventoryItem();

                    // cSimpleCode keeps the typed base code and Code takes the built segmented
                    // code, for example "ABC" and "ABC/RED/L".
                    oneWeCreating.UserFields["cSimpleCode"] = txtItemCode.Text;
                    oneWeCreating.UserFields["Code"] = txtNewSegmentedCode.Text;
                    oneWeCreating.Description = oneWeCopyingFrom.Description;
                    oneWeCreating.Description_2 = oneWeCopyingFrom.Description_2;
                    oneWeCreating.Description_3 = oneWeCopyingFrom.Description_3;
                    // Group and PackCode are copied only when the source has them, so a null never
                    // overwrites the new item's defaults.
                    if (oneWeCopyingFrom.Group != null)
                        oneWeCreating.Group = oneWeCopyingFrom.Group;
                    if (oneWeCopyingFrom.PackCode != null)
                        oneWeCreating.PackCode = oneWeCopyingFrom.PackCode;
                    oneWeCreating.DefaultInvoicingTaxType = oneWeCopyingFrom.DefaultInvoicingTaxType;
                    oneWeCreating.DefaultCreditNoteTaxType = oneWeCopyingFrom.DefaultCreditNoteTaxType;
                    oneWeCreating.DefaultGoodsReceivedTaxType = oneWeCopyingFrom.DefaultGoodsReceivedTaxType;
                    oneWeCreating.DefaultReturnToSupplierTaxType = oneWeCopyingFrom.DefaultReturnToSupplierTaxType;
                    oneWeCreating.BarCode = oneWeCopyingFrom.BarCode;
                    oneWeCreating.IsServiceItem = oneWeCopyingFrom.IsServiceItem;
                    oneWeCreating.Active = oneWeCopyingFrom.Active;
                    oneWeCreating.IsWarehouseTracked = oneWeCopyingFrom.IsWarehouseTracked;
                    oneWeCreating.IsSerialTracked = oneWeCopyingFrom.IsSerialTracked;
                    oneWeCreating.IsStrictSerialTracked = oneWeCopyingFrom.IsStrictSerialTracked;
                    oneWeCreating.IsCommissionable = oneWeCopyingFrom.IsCommissionable;
                    oneWeCreating.IsLotTracked = oneWeCopyingFrom.IsLotTracked;
                    oneWeCreating._LotsExpire = oneWeCopyingFrom._LotsExpire;

                    // Each segment value is stored as its idInvSegValue, or 0 when its lookup is
                    // empty, which is the same 0 the lookup query gives for missing segments.
                    oneWeCreating.UserFields["iInvSegValue1ID"] = (cmbSegmentType1Value.EditValue == null ? 0 : int.Parse(cmbSegmentType1Value.EditValue.ToString()));
                    oneWeCreating.UserFields["iInvSegValue2ID"] = (cmbSegmentType2Value.EditValue == null ? 0 : int.Parse(cmbSegmentType2Value.EditValue.ToString()));
                    oneWeCreating.UserFields["iInvSegValue3ID"] = (cmbSegmentType3Value.EditValue == null ? 0 : int.Parse(cmbSegmentType3Value.EditValue.ToString()));
                    oneWeCreating.UserFields["iInvSegValue4ID"] = (cmbSegmentType4Value.EditValue == null ? 0 : int.Parse(cmbSegmentType4Value.EditValue.ToString()));
                    oneWeCreating.UserFields["iInvSegValue5ID"] = (cmbSegmentType5Value.EditValue == null ? 0 : int.Parse(cmbSegmentType5Value.EditValue.ToString()));
                    oneWeCreating.UserFields["iInvSegValue6ID"] = (cmbSegmentType6Value.EditValue == null ? 0 : int.Parse(cmbSegmentType6Value.EditValue.ToString()));
                    oneWeCreating.UserFields["iInvSegValue7ID"] = (cmbSegmentType7Value.EditValue == null ? 0 : int.Parse(cmbSegmentType7Value.EditValue.ToString()));

                    // The extended description begins with the copied description and adds "/" and
                    // the description of each chosen segment value in segment order.
                    string extendedDescription = oneWeCreating.Description;

                    try
                    {
                        // An exception in a lookup, including calling ToString on a null result,
                        // is swallowed so that segment adds nothing. For example, "Shirt" with
                        // value descriptions for segments 1 and 3 only becomes "Shirt/Red/Large".
                        extendedDescription += "/" + DatabaseContext.ExecuteCommandScalar("SELECT cDescription FROM _etblInvSegValue WHERE idInvSegValue = '" + (cmbSegmentType1Value.EditValue == null ? "" : cmbSegmentType1Value.EditValue.ToString()) + "' ").ToString();
                    }
                    catch { }
                    try
                    {
                        extendedDescription += "/" + DatabaseContext.ExecuteCommandScalar("SELECT cDescription FROM _etblInvSegValue WHERE idInvSegValue = '" + (cmbSegmentType2Value.EditValue == null ? "" : cmbSegmentType2Value.EditValue.ToString()) + "' ").ToString();
                    }
                    catch { }
                    try
                    {
                        extendedDescription += "/" + DatabaseContext.ExecuteCommandScalar("SELECT cDescription FROM _etblInvSegValue WHERE idInvSegValue = '" + (cmbSegmentType3Value.EditValue == null ? "" : cmbSegmentType3Value.EditValue.ToString()) + "' ").ToString();
                    }
                    catch { }
                    try
                    {
                        extendedDescription += "/" + DatabaseContext.ExecuteCommandScalar("SELECT cDescription FROM _etblInvSegValue WHERE idInvSegValue = '" + (cmbSegmentType4Value.EditValue == null ? "" : cmbSegmentType4Value.EditValue.ToString()) + "' ").ToString();
                    }
                    catch { }
                    try
                    {
                        extendedDescription += "/" + DatabaseContext.ExecuteCommandScalar("SELECT cDescription FROM _etblInvSegValue WHERE idInvSegValue = '" + (cmbSegmentType5Value.EditValue == null ? "" : cmbSegmentType5Value.EditValue.ToString()) + "' ").ToString();
                    }
                    catch { }
                    try
                    {
                        extendedDescription += "/" + DatabaseContext.ExecuteCommandScalar("SELECT cDescription FROM _etblInvSegValue WHERE idInvSegValue = '" + (cmbSegmentType6Value.EditValue == null ? "" : cmbSegmentType6Value.EditValue.ToString()) + "' ").ToString();
                    }
                    catch { }
                    try
                    {
                        extendedDescription += "/" + DatabaseContext.ExecuteCommandScalar("SELECT cDescription FROM _etblInvSegValue WHERE idInvSegValue = '" + (cmbSegmentType7Value.EditValue == null ? "" : cmbSegmentType7Value.EditValue.ToString()) + "' ").ToString();
                    }
                    catch { }

                    // The description is stored after all seven lookups, so it holds every segment
                    // that resolved.
                    oneWeCreating.UserFields["cExtDescription"] = extendedDescription;

                    // The first save comes before the warehouse query, which reads
                    // oneWeCreating.ID to leave out warehouses the new item already has.
                    oneWeCreating.Save();

                    //------------------------------------------------------------------------------------------------
                    // Assign Warehouses
                    //------------------------------------------------------------------------------------------------
                    sql = "SELECT WHWhseID, WHStockGroup FROM WhseStk WHERE WHStockLink = " + oneWeCopyingFrom.ID.ToString()
                        + "AND WHWhseID NOT IN (SELECT WHWhseID FROM WhseStk WHERE WHStockLink = " + oneWeCreating.ID.ToString() + ") ";

                    // The result lists each warehouse of the source item together with the stock
                    // group it uses there.
                    DataTable warehouses = DatabaseContext.ExecuteCommandDataTable(sql);

                    if ((warehouses != null) && (warehouses.Rows.Count > 0))
                    {
                        // Each row becomes a WarehouseContext that links the new item to that
                        // warehouse by its WHWhseID.
                        foreach (DataRow warehouse in warehouses.Rows)
                        {
                            //Create New WarehouseContext
                            WarehouseContext contextToAdd = new WarehouseContext(oneWeCreating, new Pastel.Evolution.Warehouse(int.Parse(warehouse["WHWhseID"].ToString())));

                            // A failure while building the group is ignored, so the warehouse is
                            // still added with its default group and the UPDATE further down
                            // aligns it with the source.
                            try
                            {
                                contextToAdd.Group = new InventoryGroup(warehouse["WHStockGroup"].ToString());
                            }
                            catch
                            {
                            }

                            // Each warehouse added is logged with its long id and code and the new
                            // item's code.
                            Log.Write(string.Format("Adding warehouse: [{0}-{1}] to item [{2}]",
                                            contextToAdd.Warehouse.LongID,
                                            contextToAdd.Warehouse.Code,
                                            oneWeCreating.Code),
                                       "cmdCreate_Click",
                                       "");

                            //Add WarehouseContext to Item
                            oneWeCreating.WarehouseContexts.Add(contextToAdd);
                        }
                    }

                    // The second save writes the warehouse contexts added above.
                    oneWeCreating.Save();

                    //------------------------------------------------------------------------------------------------
                    // Change warehouse groups to match
                    //------------------------------------------------------------------------------------------------
                    sql = @"UPDATE D
                            SET D.WHStockGroup = S.WHStockGroup
                            FROM WhseStk D INNER JOIN WhseStk S
                            					   ON D.WHWhseID = S.WHWhseID
                            WHERE S.WHStockLink = {0}                      
                              AND D.WHStockLink = {1}
                              AND D.WHStockGroup != S.WHStockGroup ";

                    // Placeholder {0} takes the source item id and {1} the new item id; swapping
                    // them would overwrite the source's groups.
                    sql = String.Format(sql, oneWeCopyingFrom.ID, oneWeCreating.ID);

                    DatabaseContext.ExecuteCommandNonQuery(sql);

                    //------------------------------------------------------------------------------------------------
                    // Map Supplier Stock, Price List Prices
                    //------------------------------------------------------------------------------------------------
                    sql = "INSERT INTO _rtblStockLinks (iStockID, bItemActive, cProductReference, cModule, cSupInvCode, iWhseID, bDefaultSupplier, bDCOnHold, iDCLink) "
                        + "SELECT " + oneWeCreating.ID.ToString() + ", bItemActive, cProductReference, cModule, cSupInvCode, iWhseID, bDefaultSupplier, bDCOnHold, iDCLink "
                        + "FROM _rtblStockLinks "
                        + "WHERE iStockID = " + oneWeCopyingFrom.ID.ToString();

                    DatabaseContext.ExecuteCommandNonQuery(sql);

                    // Price list rows are copied the same way, keeping price list, warehouse,
                    // markup and prices and changing only iStockID.
                    sql = "INSERT INTO _etblPriceListPrices (iPriceListNameID, iStockID, iWarehouseID, bUseMarkup, iMarkupOnCost, fMarkupRate, fExclPrice, fInclPrice, _etblPriceListPrices_iBranchID) "
                       + "SELECT iPriceListNameID, " + oneWeCreating.ID.ToString() + ", iWarehouseID, bUseMarkup, iMarkupOnCost, fMarkupRate, fExclPrice, fInclPrice, _etblPriceListPrices_iBranchID "
                       + "FROM _etblPriceListPrices "
                       + "WHERE iStockID = " + oneWeCopyingFrom.ID.ToString();

                    DatabaseContext.ExecuteCommandNonQuery(sql);

                    // The commit is reached only after every step has succeeded; the success
                    // message is shown after it.
                    DatabaseContext.CommitTran();

                    MessageBox.Show("Segmented item successfully created", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // The check covers failures both before and after BeginTran, so rollback is only
                // called when a transaction was opened.
                if (DatabaseContext.IsTransactionPending)
                {
                    DatabaseContext.RollbackTran();
                }
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //====================================================================================================

        private void cmdReset_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which runs the lookup again. When nothing
            // matches, its catch clears all the segment lookups and disables Create Item.
            txtItemCode.Text = "";
        }

        //====================================================================================================

        private void cmbSegmentTypeXValue_EditValueChanged(object sender, EventArgs e)
        {
            // The display text of each value lookup is its cValue. Blank values are skipped so no
            // empty "/" pieces appear.
            string seg1 = (cmbSegmentType1Value.Text.Trim() == "" ? "" : "/" + cmbSegmentType1Value.Text);
            string seg2 = (cmbSegmentType2Value.Text.Trim() == "" ? "" : "/" + cmbSegmentType2Value.Text);
            string seg3 = (cmbSegmentType3Value.Text.Trim() == "" ? "" : "/" + cmbSegmentType3Value.Text);
            string seg4 = (cmbSegmentType4Value.Text.Trim() == "" ? "" : "/" + cmbSegmentType4Value.Text);
            string seg5 = (cmbSegmentType5Value.Text.Trim() == "" ? "" : "/" + cmbSegmentType5Value.Text);
            string seg6 = (cmbSegmentType6Value.Text.Trim() == "" ? "" : "/" + cmbSegmentType6Value.Text);
            string seg7 = (cmbSegmentType7Value.Text.Trim() == "" ? "" : "/" + cmbSegmentType7Value.Text);

            // For example, item code "ABC" with "RED" in segment 1, segment 2 blank and "L" in
            // segment 3 gives "ABC/RED/L".
            txtNewSegmentedCode.Text = txtItemCode.Text + seg1 + seg2 + seg3 + seg4 + seg5 + seg6 + seg7;
        }
    }
}
