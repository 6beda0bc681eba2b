/*
 * Imports spreadsheet rows into the invoice tables. ImportForCurrentSoftware picks one of four
 * column layouts from the configured software, builds an ExcelData description with column
 * captions and typed fields, and opens the import wizard with it. Each layout is paired with its
 * own handler (AddDB, AddAccountingDB, AddInventoryDB or AddOrderDB), passed to the ExcelData
 * constructor, which receives the rows and an Update flag. Every handler follows the same path on
 * DatabaseHelper.MainConnection: seed local id counters from MAX(EWE_ID), then for each valid row
 * resolve or create the customer, the item and the item's list, find an existing invoice line by
 * invoice number and list, run duplicate checks, and insert, update or ignore the line. Per-row
 * outcomes are written back to each row's AddResult and Desc, and the accounting and inventory
 * handlers also write an EWE_Factor_Motara side row when their extra values differ from the
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;

/// <summary>
/// Has no fields, so nothing carries over between imports. Each handler keeps its id counters in
/// locals and reads them fresh from the database on every call; the only shared state is
/// DatabaseHelper.MainConnection, which each handler opens at the start and closes at the end.
/// </summary>
class ExcelImporter {
    /// <summary>
    /// Only public entry point. It reads Setup.AppConfiguration.SelectedSoftware once per
    /// comparison and routes to exactly one Show method, which builds the layout and opens the
    /// wizard. The handlers are not called directly here: each Show method hands its handler to
    /// ExcelData, and the wizard works with that object.
    /// </summary>
    public static void ImportForCurrentSoftware() {
        // Two different software constants share the accounting layout. Any value not matched by
        // the three tests, including an unset or new constant, falls through to ShowDefaultImport,
        // so adding a software value without a branch here silently selects the default layout and
        // the AddDB handler.
        if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            ShowAccountingImport();
        else if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Inventory)
            ShowInventoryImport();
        else if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order)
            ShowOrderImport();
        else
            ShowDefaultImport();
    }

    static void ShowDefaultImport() {
        // The caption table has two rows of 15 strings each, and the first row lists the same
        // captions, in the same order, as the Fields added below. Some entries in the second row
        // are empty strings. The table, the field list and the position indexes read in AddDB have
        // to stay in step: inserting or reordering a column here shifts every Values[n] that AddDB
        // reads.
        ValdaLor.Forms.ExcelData _ExcelData = new ValdaLor.Forms.ExcelData(new string[,] {
            { "اسم العميل", "اسم الصنف", "وصف", "رقم القائمة", "باركود", "تخفيض", "الكمية", "السعر", "الإجمالي", "خصم الفاتورة", "اسم المشغل", "تخفيض الفاتورة", "الصافي", "أمر الصرف ع دين", "رقم الفاتورة" }, 
            { "اسم العميل", "اسم الصنف", "وصف", "رقم القائمة", "باركود", "تخفيض", "الكمية", "السعر", "الاجمالي", "", "", "الخصم الكلي للفاتورة", "المجموع", "", "الرقم المرجعي" } }, AddDB);
        // Every ExcelField here gets a caption matching the first caption row, a flag, a second
        // string (empty for some fields), null, a data type and a default value. In this file,
        // String fields always get "" as their default and Double fields get 0d, so the default
        // matches the type that the handlers later cast with (string) or (double).
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("اسم العميل", true, "كود العميل", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("اسم الصنف", true, "كود الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("وصف", false, "وصف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم القائمة", true, "كود الفئة", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("باركود", true, "الباركود", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("تخفيض", true, "تخفيض الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Quantity, price and the total are typed Double. AddDB reads several positions of each
        // row with a (double) cast, so a field that produced a different runtime type at one of
        // those positions would throw inside the row's try block and mark that row as Fail.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الكمية", true, "الكمية", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("السعر", true, "السعر", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الإجمالي", true, "الاجمالي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("خصم الفاتورة", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("اسم المشغل", true, "اسم المشغل", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("تخفيض الفاتورة", true, "تخفيض الفاتورة", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الصافي", true, "الصافي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("أمر الصرف ع دين", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // The last field is the invoice number column, typed Double with default 0. It is added
        // last, so it occupies the final position of the 15, matching the last caption in both
        // rows of the table above.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم الفاتورة", true, "الرقم المرجعي", null, ValdaLor.Forms.ExcelDataType.Double, 0d)); 

        // The wizard receives the fully populated ExcelData, and ShowDialog opens it modally, so
        // this method returns only after the wizard closes. Fields must be added before this call,
        // since the form is built from this object.
        new ValdaLor.Forms.ExcelImportWizardForm(_ExcelData).ShowDialog();
    }

    static void ShowAccountingImport() {
        // The accounting layout has 18 captions in each row and is paired with AddAccountingDB.
        // That handler reads positions up to Values[17], so this layout must keep at least 18
        // fields in this order. Positions 13 to 17 feed the Motara side row and the domain and
        // date columns.
        ValdaLor.Forms.ExcelData _ExcelData = new ValdaLor.Forms.ExcelData(new string[,] {
            { "إسم العميل", "إسم الصنف", "ملاحظات إسم الصنف", "رقم القائمة المعتمدة", "باركود", "الخصم", "السعر", "الكمية", "الإجمالي", "وصف الصنف", "المسلسل", "خصم إضافي", "قرار خصم إضافي", "مستودع الصنف", "رقم الهاتف", "الإجراء البنكي", "ملاحظات التسليم", "رقم الفاتورة" }, 
            { "العميل", "الصنف", "ملاحظات", "القائمة", "الباركود", "خصم", "السعر", "الكمية", "الاجمالي", "", "", "خصم إضافي", "قرار خصم", "", "الهاتف", "الإجراء البنكي", "", "الرقم المرجعي" } }, AddAccountingDB);
        // The field list mirrors the first caption row one for one. Strings default to "" and
        // numbers to 0d, as in the default layout, so empty cells arrive as "" or 0 rather than
        // null for the handler's casts.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("إسم العميل", true, "كود العميل", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("إسم الصنف", true, "كود الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("ملاحظات إسم الصنف", false, "وصف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم القائمة المعتمدة", true, "كود القائمة", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("باركود", true, "الباركود", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الخصم", true, "خصم", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("السعر", true, "السعر", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الكمية", true, "الكمية", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الإجمالي", true, "الاجمالي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("وصف الصنف", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // This field is String with default "". AddAccountingDB does not read its position
        // directly. Keeping it in place preserves the positions of the fields that follow, which
        // the handler reads by index.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("المسلسل", true, "رقم المعمل", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("خصم إضافي", true, "خصم إضافي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("قرار خصم إضافي", true, "قرار خصم إضافي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("مستودع الصنف", true, "مستودع الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // The phone and bank fields are Double with default 0d. AddAccountingDB checks whether
        // ToString() of positions 14 and 15 is empty before casting to double, so a cell that
        // comes through as an empty string keeps the handler's own defaults of 0 and 1000.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم الهاتف", true, "رقم الهاتف", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الإجراء البنكي", true, "الإجراء البنكي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("ملاحظات التسليم", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم الفاتورة", true, "الرقم المرجعي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));

        // Opens the accounting wizard modally over the ExcelData built above. The caption table,
        // fields and AddAccountingDB handler travel together in that one object.
        new ValdaLor.Forms.ExcelImportWizardForm(_ExcelData).ShowDialog();
    }

    static void ShowInventoryImport() {
        // The inventory layout has 12 captions per row and is paired with AddInventoryDB. That
        // handler reads positions up to Values[11], which is the last of these 12 fields, so no
        // field can be removed from the end without breaking its index reads.
        ValdaLor.Forms.ExcelData _ExcelData = new ValdaLor.Forms.ExcelData(new string[,] {
            { "الصندوق", "العميل", "اسم الصنف", "باركود", "رقم القائمة", "الوحدة", "السعر", "ملاحظات", "الخصم", "الكمية", "الصافي", "رقم الفاتورة" }, 
            { "box", "عميل", "الصنف", "باركود", "القائمة", "قطعة", "السعر", "", "", "", "الاجمالي", "الرقم المرجعي" } }, AddInventoryDB);
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الصندوق", true, "كود الصندوق", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("العميل", true, "كود العميل", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // Three fields here, on this line and the quantity and discount lines below, are declared
        // String with default "". AddInventoryDB casts positions 4 and 8 with (string), so those
        // positions must stay string-typed.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("اسم الصنف", false, "كود الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("باركود", true, "الباركود", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم القائمة", true, "كود الفئة", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الوحدة", true, "كود الوحدة", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("السعر", true, "السعر", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("ملاحظات", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الخصم", true, "تخفيض الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الكمية", true, "الكمية", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // The net field is typed Double with default 0d. AddInventoryDB reads position 10 as a
        // double for the phone value of the Motara row, after an empty-string check.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الصافي", true, "الاجمالي", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم الفاتورة", true, "الرقم المرجعي", null, ValdaLor.Forms.ExcelDataType.Double, 0d)); 

        // Opens the inventory wizard modally, using AddInventoryDB as the row handler.
        new ValdaLor.Forms.ExcelImportWizardForm(_ExcelData).ShowDialog();
    }

    static void ShowOrderImport() {
        // The order layout has 11 captions per row and is paired with AddOrderDB. That handler
        // reads positions 0 to 10, including position 10 as a double for EWE_TOTAL.
        ValdaLor.Forms.ExcelData _ExcelData = new ValdaLor.Forms.ExcelData(new string[,] {
            { "اسم العميل", "اسم الصنف", "رقم القائمة", "باركود", "الكمية", "السعر", "الوحدة", "الخصم", "ملاحظات", "الاجمالي", "رقم الفاتورة" }, 
            { "اسم العميل", "اسم الصنف", "رقم القائمة", "باركود", "الكمية", "السعر", "الوحدة", "خصم", "", "", "الرقم المرجعي" } }, AddOrderDB);
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("اسم العميل", true, "كود العميل", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("اسم الصنف", true, "كود الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم القائمة", false, "كود الفئة", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("باركود", true, "الباركود", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الكمية", true, "الكمية", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("السعر", true, "السعر", null, ValdaLor.Forms.ExcelDataType.Double, 0d));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الوحدة", true, "كود الوحدة", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الخصم", true, "تخفيض الصنف", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("ملاحظات", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
        // The total field at position 10 is declared String with default "". AddOrderDB casts
        // Values[10] with (double), and an InvalidCastException there is caught and turns the row
        // into a Fail result.
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("الاجمالي", true, "الاجمالي", null, ValdaLor.Forms.ExcelDataType.String, ""));
        _ExcelData.Fields.Add(new ValdaLor.Forms.ExcelField("رقم الفاتورة", true, "الرقم المرجعي", null, ValdaLor.Forms.ExcelDataType.Double, 0d)); 

        // Opens the order wizard modally with AddOrderDB as the row handler.
        new ValdaLor.Forms.ExcelImportWizardForm(_ExcelData).ShowDialog();
    }

    /// <summary>
    /// Writes each valid row for the default layout into EWE_Factor_INVOICES, creating customer,
    /// item and list rows as needed. Values positions it relies on: 0 item name, 1 list name, 2
    /// invoice number, 3 reservation value, 4 and 10 product and tool strings, 5 customer name, 6
    /// to 8 and 11 to 12 numbers, 9 and 13 strings, 14 date as a double. Update decides whether an
    /// already existing invoice line is overwritten or ignored. Row results go into AddResult, and
    /// the only return statement returns true.
    /// </summary>
    static bool AddDB(List<ValdaLor.Forms.ExcelRow> excelRows, bool Update) {

        // These ids are declared without initial values and are assigned on every path of each row
        // before use. A row cannot see the previous row's values unless it follows the same
        // branch, because each branch reassigns them.
        int CustomerID;
        int ItemID;
        int ListID;
        int InvoiceID;

        // Opens the shared connection that every command below uses. It is closed only at the end
        // of the method, so an exception thrown outside the per-row try, for example by one of the
        // MAX queries' command construction, would leave it to the caller.
        ValdaLor.Code.Utils.OpenConnection();
        OleDbDataReader rdr;
        OleDbCommand cmd;

        // Each counter starts at the current MAX(EWE_ID) of its table and is incremented before
        // each insert. For example, if EWE_Factor_Items has MAX(EWE_ID) = 41, the first new item
        // in this run gets Text 42 and ItemID 42, and the next gets 43. The counters live only for
        // this call.
        int ItemNewCode = 0;
        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Items", DataAccess.DatabaseHelper.MainConnection);
        // On an empty table MAX returns NULL, which ExecuteScalar gives back as DBNull.Value, and
        // the (int) cast throws. The empty catch then leaves the counter at 0, so the first insert
        // uses 1. The same pattern repeats for the list, invoice and customer counters.
        try { ItemNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        int ListNewCode = 0;
        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Lists", DataAccess.DatabaseHelper.MainConnection);
        try { ListNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        // InvoiceItemID is the running value written to the [Text] column of each new
        // EWE_Factor_INVOICES row. It is seeded from MAX(EWE_ID) of that table, and only the
        // insert branch increments it. Update and ignore branches leave it unchanged.
        int InvoiceItemID = 0;
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_INVOICES", DataAccess.DatabaseHelper.MainConnection);
        try { InvoiceItemID = (int)cmd.ExecuteScalar(); }
        catch { }

        // The customer counter is seeded from EWE_Factor_Types, the table that customer names are
        // looked up in and inserted into below.
        int CustomerNewCode = 0;
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_Types", DataAccess.DatabaseHelper.MainConnection);
        try { CustomerNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        // Rows are handled in list order, and each row sees the customers, items and lists created
        // by earlier rows in the same run. Two rows with the same new customer name therefore
        // create only one customer. Rows with IsValid false are skipped and keep whatever
        // AddResult they already had.
        for (int i = 0; i < excelRows.Count; i++) {
            if (excelRows[i].IsValid) {
                // Everything for one row runs inside this try, so any failure, such as a bad cast,
                // a database error or a missing reader column, affects only this row. Inserts
                // already done for this row, such as a new customer, item or list, are not rolled
                // back.
                try {
                    //عميل
                    if ((string)excelRows[i].Values[5] == "")
                        CustomerID = 1;
                    else {
                        // The customer name comes from Values[5]. An empty name skips the lookup
                        // and uses CustomerID 1. Otherwise the name is matched exactly against
                        // EWE_Name, and only the first returned row is read.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Types where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[5]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            // EWE_ID is read with a direct (int) cast, so the column is expected
                            // to come back as a 32-bit integer. A different provider type would
                            // throw and fail the row.
                            CustomerID = (int)rdr["EWE_ID"];
                        } else
                            CustomerID = 0;
                        rdr.Close();
                        // A lookup that finds nothing leaves CustomerID at 0, which is used as the
                        // not-found marker. The new customer row stores the incremented counter in
                        // [Text], and that same number becomes CustomerID for the invoice line.
                        // For example, a counter at 17 yields Text 18 and CustomerID 18.
                        if (CustomerID == 0) {
                            CustomerNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Types([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", CustomerNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[5]);
                            cmd.ExecuteNonQuery();
                            CustomerID = CustomerNewCode;
                        }
                    }

                    //صنف
                    if ((string)excelRows[i].Values[0] == "")
                        ItemID = 1;
                    else {
                        // The item name comes from Values[0], and the same empty-means-1,
                        // lookup-then-insert pattern applies. The item must be resolved before the
                        // list, because the list lookup and insert below are scoped by ItemID.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Items where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            ItemID = (int)rdr["EWE_ID"];
                        } else
                            ItemID = 0;
                        rdr.Close();
                        // New items take the next ItemNewCode value, both as [Text] and as the
                        // ItemID used for the list's parent.
                        if (ItemID == 0) {
                            ItemNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Items([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ItemNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                            cmd.ExecuteNonQuery();
                            ItemID = ItemNewCode;
                        }
                    }
                    // قائمة
                    if ((string)excelRows[i].Values[1] == "")
                        ListID = 1;
                    else {
                        // Lists are matched by name and by EWE_ParentID equal to the current
                        // ItemID. The same list name under two different items therefore resolves
                        // to two separate rows. An empty list name skips this lookup and uses
                        // ListID 1, whatever the item.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Lists where EWE_Name = @EWE_Name AND EWE_ParentID=@EWE_ParentID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                        cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            ListID = (int)rdr["EWE_ID"];
                        } else
                            ListID = 0;
                        rdr.Close();
                        // A missing list is inserted under the current ItemID with the next
                        // ListNewCode. ListID then takes that counter value, and the invoice
                        // lookup below uses it.
                        if (ListID == 0) {
                            ListNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Lists([Text], EWE_Name, EWE_ParentID) VALUES(@Text, @EWE_Name, @EWE_ParentID)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ListNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                            cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                            cmd.ExecuteNonQuery();
                            ListID = ListNewCode;
                        }
                    }

                    //فاتورة
                    cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_INVOICES where EWE_INVOICEID=@EWE_INVOICEID AND EWE_LISTID=@EWE_LISTID", DataAccess.DatabaseHelper.MainConnection);
                    // An existing invoice line is identified by the pair of invoice number
                    // (Values[2], passed as a string) and ListID. InvoiceID stays 0 when no such
                    // line exists, which later selects the insert branch. A non-zero value selects
                    // update or ignore.
                    cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                    cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                    rdr = cmd.ExecuteReader();
                    if (rdr.HasRows) {
                        rdr.Read();
                        InvoiceID = (int)rdr["EWE_ID"];
                    } else
                        InvoiceID = 0;
                    rdr.Close();

                    // Removes every occurrence of the string returned by
                    // StringTools.AddHiddenChar() from positions 4 and 10. The row's stored values
                    // are overwritten, so both the duplicate checks below and the inserted or
                    // updated columns use the stripped text.
                    excelRows[i].Values[4] = ((string)excelRows[i].Values[4]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                    excelRows[i].Values[10] = ((string)excelRows[i].Values[10]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                    // The checks form a single else-if chain with the insert and update branches.
                    // The first check that matches marks the row Ignored, and nothing is written.
                    // The first three call DatabaseHelper with EWE_Factor_INVOICES, a column name,
                    // the row value, the EWE_ID column and the current InvoiceID, plus true. The
                    // fourth is a local comparison: position 10 non-empty and equal to position 4.
                    // Each check is skipped when its value is empty.
                    if ((string)excelRows[i].Values[3] != "" && DataAccess.DatabaseHelper.RecordExistsKeepOpen("EWE_Factor_INVOICES", "EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[4] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4], "EWE_TOOL_NAME", (string)excelRows[i].Values[4], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[10] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[10], "EWE_TOOL_NAME", (string)excelRows[i].Values[10], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[10] != "" && (string)excelRows[i].Values[10] == (string)excelRows[i].Values[4])
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    //Insert
                    else if (InvoiceID == 0) {
                        // Reached only when no duplicate check matched and InvoiceID is 0. The
                        // counter is incremented first, so the new row's [Text] is MAX(EWE_ID) + 1
                        // on the first insert of the run, and one more on each later insert.
                        InvoiceItemID++;
                        cmd = new OleDbCommand("INSERT INTO EWE_Factor_INVOICES" +
                                "([Text], EWE_INVOICEID, EWE_RESERVATIONCARNUMBER, EWE_PERSENT, EWE_PRICE, EWE_QUANTITY, EWE_NOTE, EWE_LISTID, EWE_CUSTOMERID, EWE_EXP_PRODUCTS, EWE_TOOL_NAME, EWE_TOTAL, EWE_DISCOUNT, GUID, EWE_DOMAIN, EWE_DATE)" +
                                "VALUES	    (@Text, @EWE_INVOICEID, @EWE_RESERVATIONCARNUMBER, @EWE_PERSENT, @EWE_PRICE, @EWE_QUANTITY, @EWE_NOTE, @EWE_LISTID, @EWE_CUSTOMERID, @EWE_EXP_PRODUCTS, @EWE_TOOL_NAME, @EWE_TOTAL, @EWE_DISCOUNT, @GUID, @EWE_DOMAIN, @EWE_DATE)", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@Text", InvoiceItemID);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3]);
                        // OleDb binds these parameters by position, not by name, so the order of
                        // AddWithValue calls must match the order of the placeholders in the
                        // VALUES list. Reordering either side silently shifts values into the
                        // wrong columns.
                        cmd.Parameters.AddWithValue("@EWE_PERSENT", (double)excelRows[i].Values[8]);
                        cmd.Parameters.AddWithValue("@EWE_PRICE", (double)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_QUANTITY", (double)excelRows[i].Values[6]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[9]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[10]);
                        cmd.Parameters.AddWithValue("@EWE_TOTAL", (double)excelRows[i].Values[11]);
                        cmd.Parameters.AddWithValue("@EWE_DISCOUNT", (double)excelRows[i].Values[12]);
                        // GUID is filled with the current user's ID, not with a generated value,
                        // on both insert and update.
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue("@EWE_DOMAIN", (string)excelRows[i].Values[13]);
                        cmd.Parameters.AddWithValue("@EWE_DATE", (double)excelRows[i].Values[14]);
                        cmd.ExecuteNonQuery();
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                    }//Update
                    else if (Update) {
                        // Overwrites every listed column of the existing line found by the
                        // invoice-number-and-list lookup, including EWE_INVOICEID and EWE_LISTID
                        // with the same values used to find it. The parameter order again follows
                        // the placeholders, ending with @EWE_ID for the WHERE clause.
                        cmd = new OleDbCommand("UPDATE EWE_Factor_INVOICES SET EWE_INVOICEID=@EWE_INVOICEID, EWE_RESERVATIONCARNUMBER=@EWE_RESERVATIONCARNUMBER, EWE_PERSENT=@EWE_PERSENT, EWE_PRICE=@EWE_PRICE, EWE_QUANTITY=@EWE_QUANTITY, EWE_NOTE=@EWE_NOTE, EWE_LISTID=@EWE_LISTID, EWE_CUSTOMERID=@EWE_CUSTOMERID, EWE_EXP_PRODUCTS = @EWE_EXP_PRODUCTS, EWE_TOOL_NAME = @EWE_TOOL_NAME, EWE_TOTAL=@EWE_TOTAL, EWE_DISCOUNT=@EWE_DISCOUNT, GUID=@GUID, EWE_DOMAIN = @EWE_DOMAIN, EWE_DATE = @EWE_DATE WHERE EWE_ID=@EWE_ID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3]);
                        cmd.Parameters.AddWithValue("@EWE_PERSENT", (double)excelRows[i].Values[8]);
                        cmd.Parameters.AddWithValue("@EWE_PRICE", (double)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_QUANTITY", (double)excelRows[i].Values[6]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[9]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[10]);
                        cmd.Parameters.AddWithValue("@EWE_TOTAL", (double)excelRows[i].Values[11]);
                        cmd.Parameters.AddWithValue("@EWE_DISCOUNT", (double)excelRows[i].Values[12]);
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue("@EWE_DOMAIN", (string)excelRows[i].Values[13]);
                        cmd.Parameters.AddWithValue("@EWE_DATE", (double)excelRows[i].Values[14]);
                        cmd.Parameters.AddWithValue("@EWE_ID", InvoiceID);
                        cmd.ExecuteNonQuery();
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                    } else {
                        // An existing line with Update false is left untouched and reported as
                        // Ignored, the same result the duplicate checks give.
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    }
                } catch {
                    // Any exception in the row sets Fail and a fixed description and then moves on
                    // to the next row. The exception itself is discarded, so the cause is not
                    // recorded on the row.
                    excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    excelRows[i].Desc = "خطأ كبير!";
                }
            }
        }
        // Closes the shared connection after all rows have been processed. The true return does
        // not reflect row outcomes: callers have to inspect each row's AddResult.
        DataAccess.DatabaseHelper.MainConnection.Close();
        return true;
    }

    /// <summary>
    /// Accounting variant of AddDB with the same customer, item, list and invoice steps, but with
    /// the invoice columns read from other positions and with an optional EWE_Factor_Motara row.
    /// Positions: 0 item, 1 list, 2 invoice number, 3 reservation, 4 and 10 product and tool, 5
    /// customer, 6 to 7 and 11 to 12 numbers, 9 note, 16 domain, 17 date. Positions 6, 13, 14 and
    /// 15 feed the Motara values.
    /// </summary>
    static bool AddAccountingDB(List<ValdaLor.Forms.ExcelRow> excelRows, bool Update) {

        int CustomerID;
        int ItemID;
        int ListID;
        int InvoiceID;

        ValdaLor.Code.Utils.OpenConnection();
        OleDbDataReader rdr;
        OleDbCommand cmd;

        // All five counters start at 0 and are then seeded from MAX(EWE_ID) of their tables. On an
        // empty table the failed cast is swallowed and the counter stays 0.
        int ItemNewCode = 0;
        int ListNewCode = 0;
        int InvoiceItemID = 0;
        int CustomerNewCode = 0;
        int MotaraNewCode = 0;

        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Items", DataAccess.DatabaseHelper.MainConnection);
        try { ItemNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Lists", DataAccess.DatabaseHelper.MainConnection);
        try { ListNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_INVOICES", DataAccess.DatabaseHelper.MainConnection);
        try { InvoiceItemID = (int)cmd.ExecuteScalar(); }
        catch { }

        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_Types", DataAccess.DatabaseHelper.MainConnection);
        try { CustomerNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        // MotaraNewCode supplies [Text] for each new EWE_Factor_Motara row and is incremented
        // before each such insert. Both the insert branch and the update branch below can add
        // Motara rows.
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_Motara", DataAccess.DatabaseHelper.MainConnection);
        try { MotaraNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        // ImportInvoicesID defaults to 1 and is set once, before the loop, to the highest
        // EWE_INVOICEID currently in EWE_Factor_INVOICES. Every Motara row written in this run
        // uses that single value, even though the rows inserted during the run may carry other
        // invoice numbers.
        int ImportInvoicesID = 1;
        // Sorting by EWE_INVOICEID and taking TOP 1 yields the largest value under the column's
        // own ordering. The value is then converted with ToString() and int.Parse. This read is
        // outside the per-row try blocks.
        cmd = new OleDbCommand("SELECT TOP 1 EWE_INVOICEID AS [Text] FROM EWE_Factor_INVOICES ORDER BY EWE_INVOICEID DESC", DataAccess.DatabaseHelper.MainConnection);
        rdr = cmd.ExecuteReader();
        if (rdr.HasRows) {
            rdr.Read();
            ImportInvoicesID = int.Parse(rdr["Text"].ToString());
        }
        rdr.Close();

        // Same per-row flow as AddDB: invalid rows are skipped, and each valid row runs inside its
        // own try, so a failure marks only that row.
        for (int i = 0; i < excelRows.Count; i++) {
            if (excelRows[i].IsValid) {
                try {
                    //عميل
                    if ((string)excelRows[i].Values[5] == "")
                        CustomerID = 1;
                    else
                    {
                        // Customer resolution is identical to AddDB: the name comes from
                        // Values[5], an empty name uses 1, and a missing name is inserted with the
                        // next CustomerNewCode.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Types where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[5]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            rdr.Read();
                            CustomerID = (int)rdr["EWE_ID"];
                        }
                        else
                            CustomerID = 0;
                        rdr.Close();
                        if (CustomerID == 0)
                        {
                            CustomerNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Types([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", CustomerNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[5]);
                            cmd.ExecuteNonQuery();
                            CustomerID = CustomerNewCode;
                        }
                    }

                    //صنف
                    if ((string)excelRows[i].Values[0] == "")
                        ItemID = 1;
                    else
                    {
                        // Item resolution from Values[0] comes before the list step, whose lookup
                        // and insert are scoped by the resulting ItemID.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Items where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            rdr.Read();
                            ItemID = (int)rdr["EWE_ID"];
                        }
                        else
                            ItemID = 0;
                        rdr.Close();
                        if (ItemID == 0)
                        {
                            ItemNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Items([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ItemNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                            cmd.ExecuteNonQuery();
                            ItemID = ItemNewCode;
                        }
                    }

                    // قائمة
                    if ((string)excelRows[i].Values[1] == "")
                        ListID = 1;
                    else
                    {
                        // Lists are matched by name (Values[1]) and by EWE_ParentID equal to the
                        // item, so a list belongs to exactly one item here. An empty list name
                        // uses 1.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Lists where EWE_Name = @EWE_Name AND EWE_ParentID=@EWE_ParentID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                        cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows)
                        {
                            rdr.Read();
                            ListID = (int)rdr["EWE_ID"];
                        }
                        else
                            ListID = 0;
                        rdr.Close();
                        if (ListID == 0)
                        {
                            ListNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Lists([Text], EWE_Name, EWE_ParentID) VALUES(@Text, @EWE_Name, @EWE_ParentID)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ListNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                            cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                            cmd.ExecuteNonQuery();
                            ListID = ListNewCode;
                        }
                    }


                    //فاتورة
                    cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_INVOICES where EWE_INVOICEID=@EWE_INVOICEID AND EWE_LISTID=@EWE_LISTID", DataAccess.DatabaseHelper.MainConnection);
                    cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                    cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                    rdr = cmd.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        rdr.Read();
                        InvoiceID = (int)rdr["EWE_ID"];
                    }
                    else
                        InvoiceID = 0;
                    rdr.Close();

                    // The four Motara inputs start at fixed defaults: 0, "", 0 and 1000. Each is
                    // replaced only when its cell's ToString() is not empty. A non-empty value
                    // must already be of the cast type, or the cast throws and the row becomes
                    // Fail.
                    double dbPersent = 0;
                    if (excelRows[i].Values[6].ToString() != "")
                        dbPersent = (double)excelRows[i].Values[6];

                    string sBatch = "";
                    if (excelRows[i].Values[13].ToString() != "")
                        sBatch = (string)excelRows[i].Values[13];

                    double nPhoneNumber = 0;
                    if (excelRows[i].Values[14].ToString() != "")
                        nPhoneNumber = (double)excelRows[i].Values[14];

                    // The 1000 default acts as the "not supplied" value for the bank procedure.
                    // The Motara conditions below compare against exactly 1000, so a cell that
                    // really contains 1000 is treated the same as an empty one.
                    double nBankProcedure = 1000;
                    if (excelRows[i].Values[15].ToString() != "")
                        nBankProcedure = (double)excelRows[i].Values[15];

                    // Strips the hidden-char string from positions 4 and 10 and writes the result
                    // back into the row before the duplicate checks and the database writes use
                    // them.
                    excelRows[i].Values[4] = ((string)excelRows[i].Values[4]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                    excelRows[i].Values[10] = ((string)excelRows[i].Values[10]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                    // Same ordered duplicate chain as AddDB, on positions 3, 4 and 10. The first
                    // match makes the row Ignored and skips both the invoice write and the Motara
                    // write.
                    if ((string)excelRows[i].Values[3] != "" && DataAccess.DatabaseHelper.RecordExistsKeepOpen("EWE_Factor_INVOICES", "EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[4] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4], "EWE_TOOL_NAME", (string)excelRows[i].Values[4], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[10] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[10], "EWE_TOOL_NAME", (string)excelRows[i].Values[10], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[10] != "" && (string)excelRows[i].Values[10] == (string)excelRows[i].Values[4])
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    //Insert
                    else if (InvoiceID == 0)
                    {
                        // The new invoice row gets the incremented InvoiceItemID as [Text]. The
                        // Motara insert below reuses this same value as EWE_INVOICEROW, so the
                        // counter must be incremented before both statements, and not again
                        // between them.
                        InvoiceItemID++;
                        // Unlike AddDB, this insert has no EWE_PERSENT column. The percentage-like
                        // value goes only to the Motara row, as DaeyanPercent.
                        cmd = new OleDbCommand("INSERT INTO EWE_Factor_INVOICES" +
                                "([Text], EWE_INVOICEID, EWE_RESERVATIONCARNUMBER, EWE_PRICE, EWE_QUANTITY, EWE_NOTE, EWE_LISTID, EWE_CUSTOMERID, EWE_EXP_PRODUCTS, EWE_TOOL_NAME, EWE_TOTAL, EWE_DISCOUNT, GUID, EWE_DOMAIN, EWE_DATE)" +
                                "VALUES	    (@Text, @EWE_INVOICEID, @EWE_RESERVATIONCARNUMBER, @EWE_PRICE, @EWE_QUANTITY, @EWE_NOTE, @EWE_LISTID, @EWE_CUSTOMERID, @EWE_EXP_PRODUCTS, @EWE_TOOL_NAME, @EWE_TOTAL, @EWE_DISCOUNT, @GUID, @EWE_DOMAIN, @EWE_DATE)", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@Text", InvoiceItemID);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3]);
                        cmd.Parameters.AddWithValue("@EWE_PRICE", (double)excelRows[i].Values[6]);
                        cmd.Parameters.AddWithValue("@EWE_QUANTITY", (double)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[9]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[10]);
                        cmd.Parameters.AddWithValue("@EWE_TOTAL", (double)excelRows[i].Values[11]);
                        cmd.Parameters.AddWithValue("@EWE_DISCOUNT", (double)excelRows[i].Values[12]);
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        // Domain and date come from positions 16 and 17, the last two fields of
                        // the accounting layout. The date is bound as a double.
                        cmd.Parameters.AddWithValue("@EWE_DOMAIN", (string)excelRows[i].Values[16]);
                        cmd.Parameters.AddWithValue("@EWE_DATE", (double)excelRows[i].Values[17]);
                        cmd.ExecuteNonQuery();
                        // A Motara row is written only when at least one value differs from its
                        // default. Example: percent 0, batch "", phone 0 and bank 1000 write
                        // nothing; the same row with bank 1200 writes one Motara row. The invoice
                        // insert above has already run either way.
                        if (dbPersent != 0 || sBatch != "" || nPhoneNumber != 0 || nBankProcedure != 1000)
                        {
                            MotaraNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Motara" +
                                "([Text], EWE_INVOICEID, EWE_INVOICEROW, DaeyanPercent, PhoneNumber, BankPlan, Batch)" +
                                "VALUES	    (@Text, @EWE_INVOICEID, @EWE_INVOICEROW, @DaeyanPercent, @PhoneNumber, @BankPlan, @Batch)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", MotaraNewCode);
                            // The Motara row links to the invoice through the run-wide
                            // ImportInvoicesID and through EWE_INVOICEROW, which holds the new
                            // invoice row's [Text] counter value.
                            cmd.Parameters.AddWithValue("@EWE_INVOICEID", ImportInvoicesID);
                            cmd.Parameters.AddWithValue("@EWE_INVOICEROW", InvoiceItemID);
                            cmd.Parameters.AddWithValue("@DaeyanPercent", dbPersent);
                            cmd.Parameters.AddWithValue("@PhoneNumber", nPhoneNumber);
                            cmd.Parameters.AddWithValue("@BankPlan", nBankProcedure);
                            cmd.Parameters.AddWithValue("@Batch", sBatch);
                            cmd.ExecuteNonQuery();
                        }

                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                    }//Update
                    else if (Update)
                    {
                        // Updates the existing line by EWE_ID with the same columns as the insert.
                        // The parameters are again added in the placeholder order, ending with
                        // @EWE_ID.
                        cmd = new OleDbCommand("UPDATE EWE_Factor_INVOICES SET EWE_INVOICEID=@EWE_INVOICEID, EWE_RESERVATIONCARNUMBER=@EWE_RESERVATIONCARNUMBER, EWE_PRICE=@EWE_PRICE, EWE_QUANTITY=@EWE_QUANTITY, EWE_NOTE=@EWE_NOTE, EWE_LISTID=@EWE_LISTID, EWE_CUSTOMERID=@EWE_CUSTOMERID, EWE_EXP_PRODUCTS = @EWE_EXP_PRODUCTS, EWE_TOOL_NAME = @EWE_TOOL_NAME, EWE_TOTAL=@EWE_TOTAL, EWE_DISCOUNT=@EWE_DISCOUNT, GUID=@GUID, EWE_DOMAIN = @EWE_DOMAIN, EWE_DATE = @EWE_DATE WHERE EWE_ID=@EWE_ID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3]);
                        cmd.Parameters.AddWithValue("@EWE_PRICE", (double)excelRows[i].Values[6]);
                        cmd.Parameters.AddWithValue("@EWE_QUANTITY", (double)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[9]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[10]);
                        cmd.Parameters.AddWithValue("@EWE_TOTAL", (double)excelRows[i].Values[11]);
                        cmd.Parameters.AddWithValue("@EWE_DISCOUNT", (double)excelRows[i].Values[12]);
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue("@EWE_DOMAIN", (string)excelRows[i].Values[16]);
                        cmd.Parameters.AddWithValue("@EWE_DATE", (double)excelRows[i].Values[17]);
                        cmd.Parameters.AddWithValue("@EWE_ID", InvoiceID);
                        cmd.ExecuteNonQuery();
                        // When Update is on and any Motara value is non-default, the code looks
                        // for an existing Motara row for this line. When every value is at its
                        // default, an existing Motara row is left unchanged.
                        if (dbPersent != 0 || sBatch != "" || nPhoneNumber != 0 || nBankProcedure != 1000)
                        {
                            int LastID = 0;
                            // Looks for the newest Motara row (highest EWE_ID) with this run's
                            // ImportInvoicesID and EWE_INVOICEROW equal to the existing invoice's
                            // EWE_ID. LastID stays 0 when there is none.
                            cmd = new OleDbCommand("SELECT TOP 1 EWE_ID AS [Text] FROM EWE_Factor_Motara WHERE EWE_INVOICEID=@EWE_INVOICEID AND EWE_INVOICEROW=@EWE_INVOICEROW ORDER BY EWE_ID DESC", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@EWE_INVOICEID", ImportInvoicesID);
                            cmd.Parameters.AddWithValue("@EWE_INVOICEROW", InvoiceID);
                            rdr = cmd.ExecuteReader();
                            if (rdr.HasRows) {
                                rdr.Read();
                                LastID = int.Parse(rdr["Text"].ToString());
                            }
                            rdr.Close();
                            // With no matching Motara row, a new one is inserted with the next
                            // MotaraNewCode. Its EWE_INVOICEROW is InvoiceID, not the [Text]
                            // counter that the insert branch uses.
                            if (LastID == 0) {
                                MotaraNewCode++;
                                cmd = new OleDbCommand("INSERT INTO EWE_Factor_Motara" +
                                    "([Text], EWE_INVOICEID, EWE_INVOICEROW, DaeyanPercent, PhoneNumber, BankPlan, Batch)" +
                                    "VALUES	    (@Text, @EWE_INVOICEID, @EWE_INVOICEROW, @DaeyanPercent, @PhoneNumber, @BankPlan, @Batch)", DataAccess.DatabaseHelper.MainConnection);
                                cmd.Parameters.AddWithValue("@Text", MotaraNewCode);
                                cmd.Parameters.AddWithValue("@EWE_INVOICEID", ImportInvoicesID);
                                cmd.Parameters.AddWithValue("@EWE_INVOICEROW", InvoiceID);
                                cmd.Parameters.AddWithValue("@DaeyanPercent", dbPersent);
                                cmd.Parameters.AddWithValue("@PhoneNumber", nPhoneNumber);
                                cmd.Parameters.AddWithValue("@BankPlan", nBankProcedure);
                                cmd.Parameters.AddWithValue("@Batch", sBatch);
                                cmd.ExecuteNonQuery();
                            } else {
                                // When a matching Motara row exists, only its four value columns
                                // are overwritten, and the link columns stay as they were.
                                cmd = new OleDbCommand("UPDATE EWE_Factor_Motara SET DaeyanPercent = @DaeyanPercent, PhoneNumber=@PhoneNumber, BankPlan=@BankPlan, Batch = @Batch WHERE EWE_ID=@EWE_ID", DataAccess.DatabaseHelper.MainConnection);
                                cmd.Parameters.AddWithValue("@DaeyanPercent", dbPersent);
                                cmd.Parameters.AddWithValue("@PhoneNumber", nPhoneNumber);
                                cmd.Parameters.AddWithValue("@BankPlan", nBankProcedure);
                                cmd.Parameters.AddWithValue("@Batch", sBatch);
                                cmd.Parameters.AddWithValue("@EWE_ID", LastID);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                    }
                    else
                    {
                        // Existing line with Update false: neither the invoice nor any Motara row
                        // is touched.
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    }
                }
                catch
                {
                    // Any exception marks only this row as Fail with a fixed description. Invoice
                    // or Motara statements that already ran for the row are not undone.
                    excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    excelRows[i].Desc = "خطأ كبير!";
                }

            }
        }
        // Closes the shared connection once every row has been visited. Callers must read the
        // per-row AddResult values, because the return value is always true here.
        DataAccess.DatabaseHelper.MainConnection.Close();
        return true;
    }

    /// <summary>
    /// Inventory variant. It resolves customer (Values[5]), item (Values[0]) and list (Values[1])
    /// as the other handlers do, but writes only text and id columns to EWE_Factor_INVOICES, with
    /// no price, quantity, total, domain or date. Optional Motara values come from positions 6, 9,
    /// 10 and 11. Product and tool strings are positions 4 and 8, the reservation is 3 and the note
    /// is 7.
    /// </summary>
    static bool AddInventoryDB(List<ValdaLor.Forms.ExcelRow> excelRows, bool Update) {

        int CustomerID;
        int ItemID;
        int ListID;
        int InvoiceID;

        ValdaLor.Code.Utils.OpenConnection();
        OleDbDataReader rdr;
        OleDbCommand cmd;

        int ItemNewCode = 0;
        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Items", DataAccess.DatabaseHelper.MainConnection);
        try { ItemNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        int ListNewCode = 0;
        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Lists", DataAccess.DatabaseHelper.MainConnection);
        try { ListNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        int InvoiceItemID = 0;
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_INVOICES", DataAccess.DatabaseHelper.MainConnection);
        try { InvoiceItemID = (int)cmd.ExecuteScalar(); }
        catch { }

        int CustomerNewCode = 0;
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_Types", DataAccess.DatabaseHelper.MainConnection);
        try { CustomerNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        // The Motara counter is seeded from MAX(EWE_ID), like the others. A failed cast on an
        // empty table leaves it at 0.
        int MotaraNewCode = 0;
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_Motara", DataAccess.DatabaseHelper.MainConnection);
        try { MotaraNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        // Captured once before the loop from the highest EWE_INVOICEID. Every Motara row in this
        // run is tagged with it, and it stays 1 when the invoice table is empty.
        int ImportInvoicesID = 1;
        cmd = new OleDbCommand("SELECT TOP 1 EWE_INVOICEID AS [Text] FROM EWE_Factor_INVOICES ORDER BY EWE_INVOICEID DESC", DataAccess.DatabaseHelper.MainConnection);
        rdr = cmd.ExecuteReader();
        if (rdr.HasRows) {
            rdr.Read();
            ImportInvoicesID = int.Parse(rdr["Text"].ToString());
        }
        rdr.Close();

        // Rows are processed in order, and names created by one row are found by later rows,
        // because every lookup queries the database again.
        for (int i = 0; i < excelRows.Count; i++) {
            if (excelRows[i].IsValid) {
                try {
                    //عميل
                    if ((string)excelRows[i].Values[5] == "")
                        CustomerID = 1;
                    else {
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Types where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[5]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            CustomerID = (int)rdr["EWE_ID"];
                        } else
                            CustomerID = 0;
                        rdr.Close();
                        if (CustomerID == 0) {
                            CustomerNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Types([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", CustomerNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[5]);
                            cmd.ExecuteNonQuery();
                            CustomerID = CustomerNewCode;
                        }
                    }

                    //صنف
                    if ((string)excelRows[i].Values[0] == "")
                        ItemID = 1;
                    else {
                        // The item is resolved before the list, because the list lookup below
                        // filters on EWE_ParentID = ItemID.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Items where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            ItemID = (int)rdr["EWE_ID"];
                        } else
                            ItemID = 0;
                        rdr.Close();
                        if (ItemID == 0) {
                            ItemNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Items([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ItemNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                            cmd.ExecuteNonQuery();
                            ItemID = ItemNewCode;
                        }
                    }
                    // قائمة
                    if ((string)excelRows[i].Values[1] == "")
                        ListID = 1;
                    else {
                        // List names are scoped to the current item. A missing pair is inserted
                        // with the next ListNewCode, and an empty name uses 1.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Lists where EWE_Name = @EWE_Name AND EWE_ParentID=@EWE_ParentID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                        cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            ListID = (int)rdr["EWE_ID"];
                        } else
                            ListID = 0;
                        rdr.Close();
                        if (ListID == 0) {
                            ListNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Lists([Text], EWE_Name, EWE_ParentID) VALUES(@Text, @EWE_Name, @EWE_ParentID)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ListNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                            cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                            cmd.ExecuteNonQuery();
                            ListID = ListNewCode;
                        }
                    }

                    //فاتورة
                    cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_INVOICES where EWE_INVOICEID=@EWE_INVOICEID AND EWE_LISTID=@EWE_LISTID", DataAccess.DatabaseHelper.MainConnection);
                    // The invoice number from Values[2] and the ListID together identify an
                    // existing line. When nothing matches, InvoiceID is 0 and the insert branch
                    // applies.
                    cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                    cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                    rdr = cmd.ExecuteReader();
                    if (rdr.HasRows) {
                        rdr.Read();
                        InvoiceID = (int)rdr["EWE_ID"];
                    } else
                        InvoiceID = 0;
                    rdr.Close();

                    // Optional Motara inputs: position 6 for the percent, 9 for the text stored in
                    // Batch, 10 for the phone and 11 for the bank value. The defaults are 0, "", 0
                    // and 1000, and each cell is cast only when its text form is non-empty.
                    double dbPersent = 0;
                    if (excelRows[i].Values[6].ToString() != "")
                        dbPersent = (double)excelRows[i].Values[6];

                    string Motara = "";
                    if (excelRows[i].Values[9].ToString() != "")
                        Motara = (string)excelRows[i].Values[9];

                    double nPhoneNumber = 0;
                    if (excelRows[i].Values[10].ToString() != "")
                        nPhoneNumber = (double)excelRows[i].Values[10];

                    double nBankProcedure = 1000;
                    if (excelRows[i].Values[11].ToString() != "")
                        nBankProcedure = (double)excelRows[i].Values[11];

                    // In this layout the product and tool strings are at positions 4 and 8. Both
                    // are stripped of the hidden-char string and written back to the row before
                    // the checks.
                    excelRows[i].Values[4] = ((string)excelRows[i].Values[4]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                    excelRows[i].Values[8] = ((string)excelRows[i].Values[8]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                    // Ordered duplicate chain on positions 3, 4 and 8. Any hit, or position 8
                    // equal to a non-empty position 4, ends the row as Ignored with no writes.
                    if ((string)excelRows[i].Values[3] != "" && DataAccess.DatabaseHelper.RecordExistsKeepOpen("EWE_Factor_INVOICES", "EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[4] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4], "EWE_TOOL_NAME", (string)excelRows[i].Values[4], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[8] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[8], "EWE_TOOL_NAME", (string)excelRows[i].Values[8], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[8] != "" && (string)excelRows[i].Values[8] == (string)excelRows[i].Values[4])
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    //Insert
                    else if (InvoiceID == 0) {
                        InvoiceItemID++;
                        // The inventory insert writes nine columns, leaving the numeric invoice
                        // columns out of the statement. The new row's [Text] is the incremented
                        // InvoiceItemID, which the Motara row below also uses.
                        cmd = new OleDbCommand("INSERT INTO EWE_Factor_INVOICES" +
                                "([Text], EWE_INVOICEID, EWE_RESERVATIONCARNUMBER, EWE_NOTE, EWE_LISTID, EWE_CUSTOMERID, EWE_EXP_PRODUCTS, EWE_TOOL_NAME, GUID)" +
                                "VALUES	    (@Text, @EWE_INVOICEID, @EWE_RESERVATIONCARNUMBER, @EWE_NOTE, @EWE_LISTID, @EWE_CUSTOMERID, @EWE_EXP_PRODUCTS, @EWE_TOOL_NAME, @GUID)", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@Text", InvoiceItemID);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[8]);
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.ExecuteNonQuery();
                        // Same rule as the accounting handler: a Motara row is added only when at
                        // least one of the four values is not at its default. The text from
                        // position 9 goes into the Batch column.
                        if (dbPersent != 0 || Motara != "" || nPhoneNumber != 0 || nBankProcedure != 1000) {
                            MotaraNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Motara" +
                                "([Text], EWE_INVOICEID, EWE_INVOICEROW, DaeyanPercent, PhoneNumber, BankPlan, Batch)" +
                                "VALUES	    (@Text, @EWE_INVOICEID, @EWE_INVOICEROW, @DaeyanPercent, @PhoneNumber, @BankPlan, @Batch)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", MotaraNewCode);
                            cmd.Parameters.AddWithValue("@EWE_INVOICEID", ImportInvoicesID);
                            cmd.Parameters.AddWithValue("@EWE_INVOICEROW", InvoiceItemID);
                            cmd.Parameters.AddWithValue("@DaeyanPercent", dbPersent);
                            cmd.Parameters.AddWithValue("@PhoneNumber", nPhoneNumber);
                            cmd.Parameters.AddWithValue("@BankPlan", nBankProcedure);
                            cmd.Parameters.AddWithValue("@Batch", Motara);
                            cmd.ExecuteNonQuery();
                        }
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                    }//Update
                    else if (Update) {
                        // The update statement touches the same eight data columns that the insert
                        // wrote, plus the WHERE on EWE_ID. Columns this layout does not cover are
                        // not changed.
                        cmd = new OleDbCommand("UPDATE EWE_Factor_INVOICES SET EWE_INVOICEID=@EWE_INVOICEID, EWE_RESERVATIONCARNUMBER=@EWE_RESERVATIONCARNUMBER, EWE_NOTE=@EWE_NOTE, EWE_LISTID=@EWE_LISTID, EWE_CUSTOMERID=@EWE_CUSTOMERID, EWE_EXP_PRODUCTS = @EWE_EXP_PRODUCTS, EWE_TOOL_NAME = @EWE_TOOL_NAME, GUID=@GUID WHERE EWE_ID=@EWE_ID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[3]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[8]);
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue("@EWE_ID", InvoiceID);
                        cmd.ExecuteNonQuery();
                        // On update, the Motara row for this run's ImportInvoicesID and the
                        // existing invoice's EWE_ID is looked up first. The newest one is updated,
                        // or a new one is inserted if none exists.
                        if (dbPersent != 0 || Motara != "" || nPhoneNumber != 0 || nBankProcedure != 1000) {
                            int LastID = 0;
                            cmd = new OleDbCommand("SELECT TOP 1 EWE_ID AS [Text] FROM EWE_Factor_Motara WHERE EWE_INVOICEID=@EWE_INVOICEID AND EWE_INVOICEROW=@EWE_INVOICEROW ORDER BY EWE_ID DESC", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@EWE_INVOICEID", ImportInvoicesID);
                            cmd.Parameters.AddWithValue("@EWE_INVOICEROW", InvoiceID);
                            rdr = cmd.ExecuteReader();
                            if (rdr.HasRows) {
                                rdr.Read();
                                LastID = int.Parse(rdr["Text"].ToString());
                            }
                            rdr.Close();
                            // LastID 0 means no linked Motara row exists. The new row uses
                            // InvoiceID as EWE_INVOICEROW and the next MotaraNewCode as [Text].
                            if (LastID == 0) {
                                MotaraNewCode++;
                                cmd = new OleDbCommand("INSERT INTO EWE_Factor_Motara" +
                                    "([Text], EWE_INVOICEID, EWE_INVOICEROW, DaeyanPercent, PhoneNumber, BankPlan, Batch)" +
                                    "VALUES	    (@Text, @EWE_INVOICEID, @EWE_INVOICEROW, @DaeyanPercent, @PhoneNumber, @BankPlan, @Batch)", DataAccess.DatabaseHelper.MainConnection);
                                cmd.Parameters.AddWithValue("@Text", MotaraNewCode);
                                cmd.Parameters.AddWithValue("@EWE_INVOICEID", ImportInvoicesID);
                                cmd.Parameters.AddWithValue("@EWE_INVOICEROW", InvoiceID);
                                cmd.Parameters.AddWithValue("@DaeyanPercent", dbPersent);
                                cmd.Parameters.AddWithValue("@PhoneNumber", nPhoneNumber);
                                cmd.Parameters.AddWithValue("@BankPlan", nBankProcedure);
                                cmd.Parameters.AddWithValue("@Batch", Motara);
                                cmd.ExecuteNonQuery();
                            } else {
                                // An existing Motara row keeps its link columns, and only its
                                // percent, phone, bank and batch values are replaced.
                                cmd = new OleDbCommand("UPDATE EWE_Factor_Motara SET DaeyanPercent = @DaeyanPercent, PhoneNumber=@PhoneNumber, BankPlan=@BankPlan, Batch = @Batch WHERE EWE_ID=@EWE_ID", DataAccess.DatabaseHelper.MainConnection);
                                cmd.Parameters.AddWithValue("@DaeyanPercent", dbPersent);
                                cmd.Parameters.AddWithValue("@PhoneNumber", nPhoneNumber);
                                cmd.Parameters.AddWithValue("@BankPlan", nBankProcedure);
                                cmd.Parameters.AddWithValue("@Batch", Motara);
                                cmd.Parameters.AddWithValue("@EWE_ID", LastID);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                    } else {
                        // An existing line with Update false is reported as Ignored and neither
                        // table is written.
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    }
                } catch {
                    // Per-row failure: Fail plus a fixed description. Whatever this row already
                    // inserted stays in the database.
                    excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    excelRows[i].Desc = "خطأ كبير!";
                }
            }
        }
        // The connection is closed after the loop. The return value carries no per-row
        // information.
        DataAccess.DatabaseHelper.MainConnection.Close();
        return true;
    }

    /// <summary>
    /// Order variant, with no Motara table. Positions: 0 item, 1 list, 2 invoice number, 3
    /// customer, 4 quantity, 5 price, 6 reservation, 7 and 9 product and tool, 8 note, 10 total.
    /// The customer, item, list and invoice resolution and the duplicate chain follow AddDB, with
    /// these shifted indexes.
    /// </summary>
    static bool AddOrderDB(List<ValdaLor.Forms.ExcelRow> excelRows, bool Update) {

        int CustomerID;
        int ItemID;
        int ListID;
        int InvoiceID;

        ValdaLor.Code.Utils.OpenConnection();
        OleDbDataReader rdr;
        OleDbCommand cmd;

        // Four counters are seeded from MAX(EWE_ID) of their tables, with failed casts on empty
        // tables swallowed so the counter stays 0. No ImportInvoicesID is read, since nothing here
        // writes Motara rows.
        int ItemNewCode = 0;
        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Items", DataAccess.DatabaseHelper.MainConnection);
        try { ItemNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        int ListNewCode = 0;
        cmd = new OleDbCommand("Select MAX(EWE_ID) From EWE_Factor_Lists", DataAccess.DatabaseHelper.MainConnection);
        try { ListNewCode = (int)cmd.ExecuteScalar(); }
        catch { }

        int InvoiceItemID = 0;
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_INVOICES", DataAccess.DatabaseHelper.MainConnection);
        try { InvoiceItemID = (int)cmd.ExecuteScalar(); }
        catch { }

        int CustomerNewCode = 0;
        cmd = new OleDbCommand("SELECT MAX(EWE_ID) FROM EWE_Factor_Types", DataAccess.DatabaseHelper.MainConnection);
        try { CustomerNewCode = (int)cmd.ExecuteScalar(); }
        catch { }
        // Each valid row is processed in list order inside its own try. Invalid rows keep their
        // existing AddResult.
        for (int i = 0; i < excelRows.Count; i++) {
            if (excelRows[i].IsValid) {
                try {

                    //عميل
                    if ((string)excelRows[i].Values[3] == "")
                        CustomerID = 1;
                    else {
                        // Unlike the other handlers, the customer name here is read from
                        // Values[3]. An empty name means CustomerID 1, and an unknown name is
                        // inserted with the next CustomerNewCode.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Types where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[3]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            CustomerID = (int)rdr["EWE_ID"];
                        } else
                            CustomerID = 0;
                        rdr.Close();
                        if (CustomerID == 0) {
                            CustomerNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Types([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", CustomerNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[3]);
                            cmd.ExecuteNonQuery();
                            CustomerID = CustomerNewCode;
                        }
                    }

                    //صنف
                    if ((string)excelRows[i].Values[0] == "")
                        ItemID = 1;
                    else {
                        // The item name from Values[0] is resolved first, because the list step
                        // needs ItemID as its parent.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Items where EWE_Name = @EWE_Name", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            ItemID = (int)rdr["EWE_ID"];
                        } else
                            ItemID = 0;
                        rdr.Close();
                        if (ItemID == 0) {
                            ItemNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Items([Text], EWE_Name) VALUES(@Text, @EWE_Name)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ItemNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[0]);
                            cmd.ExecuteNonQuery();
                            ItemID = ItemNewCode;
                        }
                    }

                    // قائمة
                    if ((string)excelRows[i].Values[1] == "")
                        ListID = 1;
                    else {
                        // The list is looked up by name (Values[1]) under the current item, and
                        // inserted with the next ListNewCode if that pair is missing.
                        cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_Lists where EWE_Name = @EWE_Name AND EWE_ParentID=@EWE_ParentID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                        cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                        rdr = cmd.ExecuteReader();
                        if (rdr.HasRows) {
                            rdr.Read();
                            ListID = (int)rdr["EWE_ID"];
                        } else
                            ListID = 0;
                        rdr.Close();
                        if (ListID == 0) {
                            ListNewCode++;
                            cmd = new OleDbCommand("INSERT INTO EWE_Factor_Lists([Text], EWE_Name, EWE_ParentID) VALUES(@Text, @EWE_Name, @EWE_ParentID)", DataAccess.DatabaseHelper.MainConnection);
                            cmd.Parameters.AddWithValue("@Text", ListNewCode);
                            cmd.Parameters.AddWithValue("@EWE_Name", (string)excelRows[i].Values[1]);
                            cmd.Parameters.AddWithValue("@EWE_ParentID", ItemID);
                            cmd.ExecuteNonQuery();
                            ListID = ListNewCode;
                        }
                    }


                    //فاتورة
                    cmd = new OleDbCommand("Select EWE_ID from EWE_Factor_INVOICES where EWE_INVOICEID=@EWE_INVOICEID AND EWE_LISTID=@EWE_LISTID", DataAccess.DatabaseHelper.MainConnection);
                    // The invoice number from Values[2] and the ListID locate an existing line.
                    // InvoiceID 0 selects the insert branch.
                    cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                    cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                    rdr = cmd.ExecuteReader();
                    if (rdr.HasRows) {
                        rdr.Read();
                        InvoiceID = (int)rdr["EWE_ID"];
                    } else
                        InvoiceID = 0;
                    rdr.Close();

                    // The product and tool strings sit at positions 7 and 9 in this layout. Both
                    // are stripped of the hidden-char string in place before the checks and the
                    // writes.
                    excelRows[i].Values[7] = ((string)excelRows[i].Values[7]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");

                    excelRows[i].Values[9] = ((string)excelRows[i].Values[9]).Replace(ValdaLor.Classes.StringTools.AddHiddenChar(), "");
                    // The reservation value is position 6 here. The chain then checks positions 7
                    // and 9 against the product and tool columns and finally compares 9 with 7.
                    // Any hit makes the row Ignored.
                    if ((string)excelRows[i].Values[6] != "" && DataAccess.DatabaseHelper.RecordExistsKeepOpen("EWE_Factor_INVOICES", "EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[6], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[7] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[7], "EWE_TOOL_NAME", (string)excelRows[i].Values[7], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[9] != "" && DataAccess.DatabaseHelper.HasMatchingRowsKeepOpen("EWE_Factor_INVOICES", "EWE_EXP_PRODUCTS", (string)excelRows[i].Values[9], "EWE_TOOL_NAME", (string)excelRows[i].Values[9], "EWE_ID", InvoiceID, true))
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    else if ((string)excelRows[i].Values[9] != "" && (string)excelRows[i].Values[9] == (string)excelRows[i].Values[7])
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    //Insert
                    else if (InvoiceID == 0) {
                        InvoiceItemID++;
                        // The insert writes price (position 5), quantity (4) and total (10) but no
                        // discount, domain or date columns. [Text] is the incremented
                        // InvoiceItemID.
                        cmd = new OleDbCommand("INSERT INTO EWE_Factor_INVOICES" +
                              "([Text], EWE_INVOICEID, EWE_RESERVATIONCARNUMBER, EWE_PRICE, EWE_QUANTITY, EWE_NOTE, EWE_LISTID, EWE_CUSTOMERID, EWE_EXP_PRODUCTS, EWE_TOOL_NAME, EWE_TOTAL, GUID)" +
                              "VALUES	    (@Text, @EWE_INVOICEID, @EWE_RESERVATIONCARNUMBER, @EWE_PRICE, @EWE_QUANTITY, @EWE_NOTE, @EWE_LISTID, @EWE_CUSTOMERID, @EWE_EXP_PRODUCTS, @EWE_TOOL_NAME, @EWE_TOTAL, @GUID)", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@Text", InvoiceItemID);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[6]);
                        cmd.Parameters.AddWithValue("@EWE_PRICE", (double)excelRows[i].Values[5]);
                        cmd.Parameters.AddWithValue("@EWE_QUANTITY", (double)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[8]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[9]);
                        cmd.Parameters.AddWithValue("@EWE_TOTAL", (double)excelRows[i].Values[10]);
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.ExecuteNonQuery();
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                    }//Update
                    else if (Update) {
                        // Overwrites the same columns on the line found by EWE_ID, with the
                        // parameters in placeholder order and @EWE_ID last.
                        cmd = new OleDbCommand("UPDATE EWE_Factor_INVOICES SET EWE_INVOICEID=@EWE_INVOICEID, EWE_RESERVATIONCARNUMBER=@EWE_RESERVATIONCARNUMBER, EWE_PRICE=@EWE_PRICE, EWE_QUANTITY=@EWE_QUANTITY, EWE_NOTE=@EWE_NOTE, EWE_LISTID=@EWE_LISTID, EWE_CUSTOMERID=@EWE_CUSTOMERID, EWE_EXP_PRODUCTS = @EWE_EXP_PRODUCTS, EWE_TOOL_NAME = @EWE_TOOL_NAME, EWE_TOTAL=@EWE_TOTAL, GUID=@GUID WHERE EWE_ID=@EWE_ID", DataAccess.DatabaseHelper.MainConnection);
                        cmd.Parameters.AddWithValue("@EWE_INVOICEID", (string)excelRows[i].Values[2]);
                        cmd.Parameters.AddWithValue("@EWE_RESERVATIONCARNUMBER", (string)excelRows[i].Values[6]);
                        cmd.Parameters.AddWithValue("@EWE_PRICE", (double)excelRows[i].Values[5]);
                        cmd.Parameters.AddWithValue("@EWE_QUANTITY", (double)excelRows[i].Values[4]);
                        cmd.Parameters.AddWithValue("@EWE_NOTE", (string)excelRows[i].Values[8]);
                        cmd.Parameters.AddWithValue("@EWE_LISTID", ListID);
                        cmd.Parameters.AddWithValue("@EWE_CUSTOMERID", CustomerID);
                        cmd.Parameters.AddWithValue("@EWE_EXP_PRODUCTS", (string)excelRows[i].Values[7]);
                        cmd.Parameters.AddWithValue("@EWE_TOOL_NAME", (string)excelRows[i].Values[9]);
                        cmd.Parameters.AddWithValue("@EWE_TOTAL", (double)excelRows[i].Values[10]);
                        cmd.Parameters.AddWithValue("@GUID", ValdaLor.Classes.User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue("@EWE_ID", InvoiceID);
                        cmd.ExecuteNonQuery();
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Update;
                    } else {
                        // An existing line with Update false is not written and is reported as
                        // Ignored.
                        excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    }
                } catch (Exception) {
                    // Catches every exception for this row and records Fail with a fixed
                    // description. The loop continues with the next row.
                    excelRows[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    excelRows[i].Desc = "خطأ كبير!";
                }
            }
        }
        // Closes the shared connection after the loop. The method then returns true regardless of
        // how many rows failed or were ignored.
        DataAccess.DatabaseHelper.MainConnection.Close();
        return true;
    }

}
