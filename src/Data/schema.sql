-- EasyFactor: the one schema of the program's data file (<AppDirectory>\<LookupTextFive>.mdb).
-- SQLite dialect, for the OleDb stand-in in stubs/OleDb (conventions, "Database"); the build runs
--   sqlite3 <name>.mdb < src/Data/schema.sql
-- MainConnection and LocalConnection open the same file, so the local tables (licence, Hashed_CPU,
-- LocalSettings) live here too. Declared types are Access-like so the stand-in can type values:
-- INTEGER (Long), DOUBLE, TEXT, DATETIME, BIT (Yes/No, stored 0/1). Number and Yes/No columns default to 0
-- as Access's designer makes them; text columns default to NULL as in Access.
-- `INTEGER PRIMARY KEY AUTOINCREMENT` (Access COUNTER) only where the code lets the database assign the id
-- (groups, setting, DisplayInfo: Utils.CorrectItemValues; Factor: SellAddForm.OkButton_Click). Elsewhere the
-- code computes MAX+1 itself (DatabaseHelper.GetNextId/InsertWithNewId, SellAddForm, ExcelImport...), so
-- the key is a plain `INTEGER PRIMARY KEY`.
--
-- ===================================================================================================
-- VOCABULARY (chosen once; plain literals that disagree are mended to it; keyed SQL is written in it)
-- ===================================================================================================
-- Chosen: the plain, unprefixed table names as the first commit's files spell them, which is the naming
-- that most files use as they stand (14 files: SellAddForm, ProductPriceReportForm, Forms/Base/MainForm,
-- Code/Utils, DisplayInfo, SMS, Pos, SystemHash, LicenseManager, UserController, ShowPriceForm,
-- FactorPrintForm, POS/FactorTextBuilder, DatabaseMaintenance/AccessSetup, against 1 file each for the
-- Doc_/C_/A_, R45/d67, *_tbl, tblX/py_, EWE_ and EF_ families). Where two plain names compete for one
-- entity, the name of the kept file with the most complete readable SQL wins; names that only keyed
-- (lost) strings carry are chosen here. Per-table uses and the literals to mend: the schema notes
-- handed over with this file (schema-notes.md).
--
--   entity                 chosen table      source of the name (as it stands)
--   invoices, all kinds    Factor            SellAddForm.cs:37,68,100-137,156 (one table, column DocType)
--   invoice lines          Factor_Item       SellAddForm.cs:159-169
--   persons (cust./supp.)  tblPersons        Windows/PersonListForm.cs:87,131,251,342 (py_* columns)
--   person/product groups  groups            Code/Utils.cs:548-555 (type 1 persons, 2 product groups,
--                                            3 product subgroups with idGroup = parent group)
--   products               Product           ProductPriceReportForm.cs:888-921, UserController.cs:115
--   users                  SecurityLogin     FactorRenrora/Plus/UserController.cs:12-17
--   POS devices            Pos               Brirevik/Pos.cs:909-1026
--   SMS settings           sms               EasyFactor/CodeRelated3/SMS.cs:85-210
--   settings rows          DISPLAYINFOS      DisplayInfo.cs:360,663,676 (ID, VALUE, VALUE2)
--   Utils' start checks    setting, DisplayInfo, groups, footer, webInfo, account   Code/Utils.cs:532-669
--   reminders / day flags  Reminder, UseDays Forms/Base/MainForm.cs:248,256
--   licence                GtBw39stk0RP      DRANORO/.../Licensing/LicenseManager.cs:192-519
--   machine hashes         Hashed_CPU        Code/SystemHash.cs:44,86,109
--   keyed only (named here): Log, UserAccess, CustomShow, CustomSort, LocalSettings, Unit, Service,
--                          Store, Bank, Comment, Tell
--
-- Mapping of the other vocabularies to the chosen one (table -> table; columns in the notes):
--   FactorListForm (EasyFactor/Factor.FactorListForm.cs)
--     Doc_SFs, Doc_<sign>s (all doc kinds)   -> Factor (filter DocType)   SFID/<sign>ID -> Id
--     Doc_SFs_Wares, Doc_<sign>s_Wares       -> Factor_Item               SFID -> Factor_Id
--     Doc_ANs (store exit document)          -> Factor (DocType = Exit)   ANID -> Id, ANo -> Factor_Number,
--                                               ANcode -> FactorCode, AFType -> SubType, DocID -> DocID
--     Doc_A_Wares                            -> Factor_Item               AnWareIDP -> Id, ANID -> Factor_Id
--     C_CustomersNames                       -> tblPersons                CustomerID -> py_id
--     A_Wares                                -> Store                     Ware_ID -> ID, Ware_NameL -> Name
--   SellAddFastForm: R45 -> Factor, d67 -> Factor_Item, C29 -> Factor
--   Easy.Code/Factor/Query.cs: salefactordebit_tbl, factor_salefactordebit_tbl, posfactor_tbl,
--     factor_purchasefactor_tbl -> Factor; factor_salefactordetail_tbl, posfactor_detail_tbl -> Factor_Item;
--     persons_tbl -> tblPersons; accounting_*, order_*, report_*, other factor_* tables: no counterpart
--     (accounting/order editions; their methods have no caller)
--   Windows/PersonListForm.cs: familydefaultview -> tblPersons ("py_id.1" -> py_id); flastworkdaysbrief
--     stays (its own table, salary editions only)
--   ProductPriceReportForm: Invoice -> Factor (InvoiceID -> Id, Date -> UserDate, Confirm=True ->
--     IsDelete=0), Product -> Product
--   Factor/ShowPriceForm: Productions -> Product, Purchases -> Factor, PurchasesDetails -> Factor_Item
--   PosPrint/FactorPrintForm: ProdName / Name -> Factor, ProdNameItem / NameItem -> Factor_Item,
--     VFACTOR00 -> Factor (iCodeF/iCodef -> Factor.Id / Factor_Item.Factor_Id)
--   EasyFactor/POS/FactorTextBuilder: factorMain -> Factor ({AK|SK|DK|PK}No -> Factor_Number + DocType)
--   Sadad.PcPos/.../AllFactorReportForm: EF_Factors -> Factor (+ Factor_Item, Product, tblPersons,
--     SecurityLogin joined)
--   ValdaLor.EasyFactor/ExcelImporter: EWE_Factor_INVOICES -> Factor_Item (+ Factor), EWE_Factor_Types ->
--     tblPersons, EWE_Factor_Items -> groups (type 2), EWE_Factor_Lists -> groups (type 3),
--     EWE_Factor_Motara: no counterpart
--   FactorRenrora/Plus/UserController: CustomerCharacter -> tblPersons, Product -> Product,
--     SecurityLogin -> SecurityLogin ("name" -> Name); FinancialDocument, FinancialDocLog, InternalReport,
--     RoutePath, RolePermission: no counterpart (another program's migrations; they never run on a file
--     stamped with the current version)
--   DatabaseMaintenance/AccessSetup: SubLoc: no counterpart (private, no caller)
--   Factor/ReceiptBuilder.cs (stays out): handoverdetails, orderfrandetail, orderout -> Factor_Item
--
-- Stored version: DISPLAYINFOS row ID 25 = '3.5.1.0', the current version (see the note at that row).
-- ===================================================================================================

PRAGMA foreign_keys = OFF;

-- ---------------------------------------------------------------------------------------------------
-- Invoices: buy, sell, sales return, purchase return, pre-sell, and the store documents that
-- FactorListForm/SellAddQuickForm write (DocType = (int)DocTypes: BuyFactor, SellFactor, ReturnFactor,
-- BackFactor, PreSellFactor, Exit, ...). Column names as SellAddForm writes them where it names them.
-- ---------------------------------------------------------------------------------------------------
CREATE TABLE Factor (
    Id              INTEGER PRIMARY KEY AUTOINCREMENT, -- SellAddForm inserts without Id and reads MAX(Id)
    DocType         INTEGER  DEFAULT 0,   -- (int)DocTypes of the document
    Factor_Number   INTEGER  DEFAULT 0,   -- counter (GenerateFactorNumber "col"; Doc_ANs.ANo, R45.[No])
    FactorCode      TEXT,                 -- number text from the pattern (FactorPrintForm "FactorCode";
                                          --   SellAddForm's first "Comment"; R45.H13; Doc_ANs.ANcode)
    OtherCode       TEXT,                 -- other side's / original document number (FactorPrintForm)
    MoshtariId      INTEGER  DEFAULT 0,   -- customer or supplier: tblPersons.py_id (BackAdd "HesabExCode")
    MoshtariName    TEXT,                 -- customer title as chosen (R45.12H; FactorPrintForm RecepientName)
    UserDate        DATETIME,             -- document date (R45.5rh; Invoice.Date; Doc_ANs.[Date])
    Enter_Price     DOUBLE   DEFAULT 0,   -- amount paid
    Free_Tas        DOUBLE   DEFAULT 0,   -- discount
    Tax_Ent         DOUBLE   DEFAULT 0,   -- tax (VAT part)        SellAddForm "(Tax_Ent+Tax_Exit)"
    Tax_Exit        DOUBLE   DEFAULT 0,   -- tax (duties part)
    Packing         DOUBLE   DEFAULT 0,   -- packing / extra costs
    Moshtari_Mali   DOUBLE   DEFAULT 0,   -- document total
    Comment         TEXT,                 -- description (SellAddForm second "Comment"; R45.[Pattern]; [Desc])
    PosType         INTEGER  DEFAULT 0,   -- payment type (cash, card reader, bank, ...)
    PosTypeId       INTEGER  DEFAULT 0,   -- Pos.Id or Bank.ID of the payment
    PosTypeTitle    TEXT,
    User_Ident      INTEGER  DEFAULT 0,   -- SecurityLogin.UserID that saved / last edited it
    [Type]          INTEGER  DEFAULT 0,   -- bill type (DisplayInfo.BillType + 1), as SellAddForm writes it
    BedAmount       DOUBLE   DEFAULT 0,   -- bill debtor amount (R45.[Cash])
    BesAmount       DOUBLE   DEFAULT 0,   -- bill creditor amount (R45.[Cheque])
    MainButton      INTEGER  DEFAULT 0,   -- bill pattern 1/4/5/6
    StoreID         INTEGER  DEFAULT 0,   -- Store.ID
    DocID           INTEGER  DEFAULT 0,   -- store document: the invoice it belongs to (Doc_ANs.DocID)
    SubType         INTEGER  DEFAULT 0,   -- store document kind counter (Doc_ANs.AFType)
    Star            BIT      DEFAULT 0,   -- star flag of the list (FactorListForm ToggleSelectedFlag)
    IsDelete        BIT      DEFAULT 0,   -- soft delete (Doc_SFs.IsDelete)
    EditingDate     DATETIME              -- last edit (Doc_SFs.EditingDate)
);

CREATE TABLE Factor_Item (
    Id              INTEGER PRIMARY KEY,  -- MAX(Id)+1 by the caller (SellAddForm, Doc_A_Wares.AnWareIDP)
    Factor_Id       INTEGER  DEFAULT 0,   -- Factor.Id
    Factor_Item_ID  INTEGER  DEFAULT 0,   -- row number in the document
    Item_Id         INTEGER  DEFAULT 0,   -- Product.ID (or Service.ID when Kind = 1)
    Kind            INTEGER  DEFAULT 0,   -- 0 product, 1 service
    I_Title         TEXT,                 -- item title as printed
    Barcode         TEXT,                 -- (Doc_A_Wares.Ware_BAC; FactorPrintForm "Barcode")
    I_EnterCount    DOUBLE   DEFAULT 0,   -- quantity (Qty; Amount; Quantity)
    I_ScaleCount    DOUBLE   DEFAULT 0,   -- second quantity (weight / count in package)
    SalePrice       DOUBLE   DEFAULT 0,   -- unit price (Price; PurPrice)
    BuyPrice        DOUBLE   DEFAULT 0,   -- unit cost at the time (profit reports; PurCost)
    Discount        DOUBLE   DEFAULT 0,   -- line discount (Disc; DiscountPrice)
    Tax             DOUBLE   DEFAULT 0,   -- line tax
    SaleMali        DOUBLE   DEFAULT 0,   -- line total
    Vahed           TEXT,                 -- unit name (Unit; AnbarUnits)
    Comment         TEXT,
    IsDelete        BIT      DEFAULT 0
);
CREATE INDEX Factor_Item_Factor ON Factor_Item (Factor_Id);

-- ---------------------------------------------------------------------------------------------------
-- Persons (customers, suppliers, members). Column names: PersonListForm's py_* literals; the 47 text
-- fields, 3 dates, group, kind and quantity that PersonAddForm writes (55 parameters) follow the 50 list
-- headers of PersonListForm (LoadLocalColumns) in that order; ColumnFieldMapper maps header -> column.
-- ---------------------------------------------------------------------------------------------------
CREATE TABLE tblPersons (
    py_id                INTEGER PRIMARY KEY, -- MAX+1 by PersonAddForm / ExcelImportService
    py_code              TEXT,     -- کد فرد (member code, pattern Member, 6 digits)
    py_name              TEXT,     -- نام
    py_family            TEXT,     -- نام خانوادگی
    py_esname            TEXT,     -- display name (name + family), PersonListForm:87
    py_father            TEXT,     -- نام پدر
    py_nationalcode      TEXT,     -- شماره ملی
    py_birthdate         DATETIME DEFAULT '1900-01-01 00:00:00', -- تاریخ تولد (PersonListForm:148, DateTime)
    py_shsh              TEXT,     -- شماره شناسنامه
    py_printplace        TEXT,     -- محل صدور
    py_license           TEXT,     -- شماره جواز
    py_mobile            TEXT,     -- شماره همراه (SMS)
    py_familyname        TEXT,     -- نام خانواده
    py_familycode        TEXT,     -- کد خانواده
    py_printdt           DATETIME DEFAULT '1900-01-01 00:00:00', -- تاریخ صدور (PersonListForm:155)
    py_accountno         TEXT,     -- شماره حساب
    py_familymobile      TEXT,     -- شماره همراه خانواده
    py_tel               TEXT,     -- شماره تماس خانواده
    py_certexpire        DATETIME DEFAULT '1900-01-01 00:00:00', -- تاریخ انقضاء (PersonListForm:163)
    py_post              TEXT,     -- عنوان پست
    py_band              TEXT,     -- عنوان بند
    py_office            TEXT,     -- عنوان اداره
    py_coopno            TEXT,     -- شماره همکاری
    py_headname          TEXT,     -- نام مدیر خانواده
    py_headpost          TEXT,     -- سمت مدیر خانواده
    py_altname           TEXT,     -- نام جایگزین مدیر خانواده
    py_altpost           TEXT,     -- سمت جایگزین مدیر خانواده
    py_subname           TEXT,     -- نام جانشین مدیر خانواده
    py_subpost           TEXT,     -- سمت جانشین مدیر خانواده
    py_creditnominal     TEXT,     -- مبلغ بستانکاری اسمی        (loan columns: shown with "LoanPosting")
    py_creditpaid        TEXT,     -- مبلغ بستانکاری جبران شده
    py_creditbalance     TEXT,     -- مبلغ بستانکاری موجودی
    py_familycount       TEXT,     -- شماره نفرات خانواده
    py_bank              TEXT,     -- بانک
    py_bankaccount       TEXT,     -- ش حساب
    py_address           TEXT,     -- آدرس
    py_financedesc       TEXT,     -- توضیحات مالی
    py_loandebt          TEXT,     -- بدهی های وام
    py_sharepercent      TEXT,     -- درصد سهم
    py_fee               TEXT,     -- کارمزد
    py_installments      TEXT,     -- تعداد اقساط
    py_familybalance     TEXT,     -- مبلغ موجودی خانوداه
    py_creditlimit       TEXT,     -- سقف اعتبار
    py_familycreditlimit TEXT,     -- سقف اعتبار خانواده
    py_score1            TEXT,     -- امتیاز مدار
    py_score2            TEXT,     -- امتیاز اعتبار
    py_score3            TEXT,     -- امتیاز ماندگاری
    py_score4            TEXT,     -- امتیاز اعتماد
    py_score5            TEXT,     -- امتیاز خانواده
    py_score6            TEXT,     -- امتیاز مالی
    py_accountname       TEXT,     -- نام حساب
    py_accountdetail     TEXT,     -- جزئیات حساب
    py_groupid           INTEGER  DEFAULT 0,  -- groups.ID (type 1); PersonAddForm RP:33
    py_kind              TEXT,                -- KindComboBox.Text
    py_quantity          INTEGER  DEFAULT 0,  -- QuantityTextBox
    py_userid            INTEGER  DEFAULT 0,  -- SecurityLogin.UserID that saved it
    py_active            BIT      DEFAULT 1,  -- PersonListForm:176,342
    py_account           BIT      DEFAULT 1,  -- has an account (PersonListForm:87 "py_account型 = true")
    py_economiccode      TEXT,     -- شماره اقتصادی (buyer block of the official invoice, FactorPrintForm)
    py_postalcode        TEXT      -- کد پستی (same)
);

-- Salary editions only (Salary, SalaryPlus, AS): the pay items PersonAddForm.SaveFactorRecords picks by Type
-- and the items it writes per person; the work-days summary PersonListForm deletes with a person.
CREATE TABLE SalaryItems (
    ID       INTEGER PRIMARY KEY,
    Name     TEXT,
    Type     TEXT,
    VALUE    DOUBLE  DEFAULT 0
);

CREATE TABLE PersonSalaryItems (
    ID       INTEGER PRIMARY KEY,
    Name     TEXT,
    py_id    INTEGER DEFAULT 0,
    VALUE    DOUBLE  DEFAULT 0
);

CREATE TABLE flastworkdaysbrief (
    ID       INTEGER PRIMARY KEY,
    py_id    INTEGER DEFAULT 0
);

-- groups: Code/Utils.cs:548-555 inserts (title,type,idGroup) without an id.
CREATE TABLE groups (
    ID       INTEGER PRIMARY KEY AUTOINCREMENT,
    title    TEXT,
    type     INTEGER DEFAULT 0,   -- 1 person groups, 2 product groups, 3 product subgroups
    idGroup  INTEGER DEFAULT 0    -- parent group (subgroups), 0 for a top group
);

-- ---------------------------------------------------------------------------------------------------
-- Products and services
-- ---------------------------------------------------------------------------------------------------
CREATE TABLE Product (
    ID          INTEGER PRIMARY KEY,   -- MAX+1 by the caller (ExcelImport, ProductAddForm)
    Code        TEXT,                  -- کد کالا (ProductPriceReportForm "Code")
    Name        TEXT,
    GroupID     INTEGER DEFAULT 0,     -- groups.ID (type 2)   ("PCategory" in ProductPriceReportForm)
    SubGroupID  INTEGER DEFAULT 0,     -- groups.ID (type 3)
    Kind        INTEGER DEFAULT 0,     -- BackAdd reads it as (int)
    Barcode     TEXT,                  -- first barcode ("BarCode", UserController "Barcode")
    Barcode2    TEXT,                  -- second barcode
    UnitID      INTEGER DEFAULT 1,     -- Unit.ID (ProductAddForm's unit list; the Excel import's "واحد" column)
    Unit2       TEXT,                  -- package unit
    Unit2Rate   DOUBLE  DEFAULT 1,     -- count in package (ProductPriceReportForm "Product.Unit2Rate")
    Packing     TEXT,                  -- generic name (ProductPriceReportForm "Packing")
    BuyPrice    DOUBLE  DEFAULT 0,     -- ShowPriceForm / Productions
    BuyCost     DOUBLE  DEFAULT 0,
    BuyDiscount DOUBLE  DEFAULT 0,
    SalePrice   DOUBLE  DEFAULT 0,
    SaleCost    DOUBLE  DEFAULT 0,
    Discount    DOUBLE  DEFAULT 0,     -- sale discount per unit (SellAddQuickForm)
    ShopPrice   DOUBLE  DEFAULT 0,     -- consumer price
    Tax         DOUBLE  DEFAULT 0,     -- tax percent (SellAddQuickForm, BackAdd)
    MinStock    DOUBLE  DEFAULT 0,
    WithWeight  BIT     DEFAULT 0,     -- UserController.cs:115
    Description TEXT,
    Note        TEXT,
    User_Ident  INTEGER DEFAULT 0,     -- user that saved it (ExcelImport product rows)
    Active      BIT     DEFAULT 1
);

CREATE TABLE Service (
    ID          INTEGER PRIMARY KEY,
    Code        TEXT,
    Name        TEXT,
    Unit        TEXT,
    Price       DOUBLE  DEFAULT 0,
    Tax         DOUBLE  DEFAULT 0,
    Description TEXT,
    Active      BIT     DEFAULT 1
);

CREATE TABLE Unit (
    ID    INTEGER PRIMARY KEY,
    Name  TEXT
);

CREATE TABLE Store (
    ID          INTEGER PRIMARY KEY,
    Name        TEXT,
    Description TEXT
);

CREATE TABLE Bank (
    ID          INTEGER PRIMARY KEY,
    Name        TEXT,
    AccountNo   TEXT,
    Description TEXT
);

-- ---------------------------------------------------------------------------------------------------
-- Users and access (Source/Classes/Entities/User.cs keyed columns; UserController's SecurityLogin)
-- ---------------------------------------------------------------------------------------------------
CREATE TABLE SecurityLogin (
    UserID            INTEGER PRIMARY KEY,  -- InsertWithNewId (MAX+1); user 1 is the admin (CanDelete)
    Name              TEXT,                 -- login name (User.Name = User.UserName; UserController "name")
    Password          TEXT,                 -- plain text: User.cs reads and writes it as it is
    FirstName         TEXT,
    LastName          TEXT,
    DefaultUser       INTEGER DEFAULT 0,    -- read as (int); User.Insert writes 1; SetDefault resets to 0
    SaveUserName      BIT     DEFAULT 0,    -- read as (bool)
    SavePassword      BIT     DEFAULT 0,    -- read as (bool)
    LockDateTime      TEXT,                 -- Rollcall/SalaryPlus/AS editions only
    IncDec            TEXT,                 -- idem
    Activate          BIT     DEFAULT 1,    -- UserController RunInitialSetup
    ChangePass        BIT     DEFAULT 1,
    Vip               BIT     DEFAULT 0,
    PasswordHint      TEXT,
    FailedAttempts    INTEGER DEFAULT 0,
    UnlockDate        DATETIME,
    LockStatus        BIT     DEFAULT 0,
    TemporaryPassword BIT     DEFAULT 0
);

-- Per-user access rows (UserAccess.InsertGroup/DeleteGroup; AccessSetup.ApplyAccessFormRecords inserts
-- {ID, UserID, FormID, FormTag, 1}). The admin (UserID 1) needs no rows: MainForm.ApplyUserAccess skips it.
CREATE TABLE UserAccess (
    ID          INTEGER PRIMARY KEY,
    UserID      INTEGER DEFAULT 0,     -- SecurityLogin.UserID
    FormID      INTEGER DEFAULT 0,     -- UserAccess.AccessForms[i].Id
    FormTag     TEXT,                  -- form / document tag (e.g. SellFactor, PersonListForm)
    TypesEnable TEXT                   -- one '0'/'1' per AccessRules (View, Add, Edit, Delete); '1' = all
);

-- Column chooser (CustomShow.GetList/InsertGroup): the hidden columns of each form.
CREATE TABLE CustomShow (
    ID           INTEGER PRIMARY KEY,
    FormName     TEXT,                 -- the form's Text
    ColumnNameFa TEXT,                 -- column header
    FieldShow    BIT     DEFAULT 0
);

-- Sort orders (CustomSort.Get/Insert/Update). AccessSetup.InsertAccessForms (EasyFactor/EasyFactor/
-- AccessSetup.cs:69-98) writes its 25 default rows {id, form title, caption, bool, caption, true, true}
-- here; their texts are keyed strings (notes: "CustomSort rows").
CREATE TABLE CustomSort (
    ID            INTEGER PRIMARY KEY,
    FormName      TEXT,                -- the form's Text
    Level1Name    TEXT,                -- column header
    Level1Asc     BIT     DEFAULT 1,
    Level2Name    TEXT,
    Level2Asc     BIT     DEFAULT 1,
    UseCustomShow BIT     DEFAULT 1
);

-- ---------------------------------------------------------------------------------------------------
-- Settings
-- ---------------------------------------------------------------------------------------------------
-- DISPLAYINFOS: DisplayInfo.Read walks rows 1..24 in ID order and reads columns by index ([1], [2]),
-- so the column order is fixed. VALUE2 holds text dates MM/dd/yyyy and True/False.
CREATE TABLE DISPLAYINFOS (
    ID      INTEGER PRIMARY KEY,
    VALUE   TEXT,
    VALUE2  TEXT
);

-- name/value rows of Code/Utils.cs:557-564.
CREATE TABLE setting (
    ID     INTEGER PRIMARY KEY AUTOINCREMENT,
    name   TEXT,
    value  TEXT
);

-- Code/Utils.cs CorrectItemValues (568-667): show flags of the old layout.
CREATE TABLE DisplayInfo (
    id              INTEGER PRIMARY KEY AUTOINCREMENT,
    Name            INTEGER DEFAULT 0,
    Logo            INTEGER DEFAULT 0,
    Tel             INTEGER DEFAULT 0,
    Address         INTEGER DEFAULT 0,
    Time            INTEGER DEFAULT 0,
    FactorGroup     INTEGER DEFAULT 0,
    FactorSubGroup  INTEGER DEFAULT 0,
    FactorSerial    INTEGER DEFAULT 0,
    Date            TEXT
);

CREATE TABLE footer (
    ID          INTEGER PRIMARY KEY,
    showDate    TEXT,
    showLogo    TEXT,
    showTel     TEXT,
    showAddress TEXT,
    showEnName  TEXT
);

CREATE TABLE webInfo (
    otherInfo TEXT
);

CREATE TABLE account (
    daramad   DOUBLE DEFAULT 0,
    hazine    DOUBLE DEFAULT 0,
    bedehkar  DOUBLE DEFAULT 0,
    bestankar DOUBLE DEFAULT 0
);

-- DatabaseHelper.ReadLocalSettings / ClearLocalData (LocalConnection).
CREATE TABLE LocalSettings (
    ID            INTEGER PRIMARY KEY,
    DataSource    TEXT,                -- folder of the server's data file (server mode)
    IsServerMode  BIT DEFAULT 0
);

-- SMS.ReadDB reads 4 rows in order: [panels], [account]+[enable], [count], [sections]; SaveDB updates
-- every row.
CREATE TABLE sms (
    ID        INTEGER PRIMARY KEY,
    panels    TEXT,
    account   TEXT,
    enable    TEXT,
    count     TEXT,
    sections  TEXT
);

-- Card readers (Brirevik/Pos.cs Load/Input).
CREATE TABLE Pos (
    Id        INTEGER PRIMARY KEY,    -- InsertWithNewId (MAX+1)
    Name      TEXT,
    MethodId  INTEGER DEFAULT 0,
    PspId     INTEGER DEFAULT 0,
    DeviceId  INTEGER DEFAULT 0,
    ConType   INTEGER DEFAULT 0,
    Com       TEXT,
    Ip        TEXT,
    BankId    INTEGER DEFAULT 0,
    Terminal  TEXT,
    [Default] INTEGER DEFAULT 0,
    Status    BIT     DEFAULT 0
);

-- ---------------------------------------------------------------------------------------------------
-- Log, reminders, notes, phone book, day flags
-- ---------------------------------------------------------------------------------------------------
-- ValdaLor.Classes.Log.Insert {Name, Type, Desc}; backups are Type 1 (LOG_TYPE.BACKUP), so the backup
-- log/report and DatabaseHelper.CheckTrialExpiry's last-backup date (MAX(LogDate) of Type 1) read it.
CREATE TABLE Log (
    ID       INTEGER PRIMARY KEY,
    Name     TEXT,
    Type     INTEGER DEFAULT 0,
    [Desc]   TEXT,
    LogDate  DATETIME,
    UserID   INTEGER DEFAULT 0
);

CREATE TABLE Reminder (
    ID          INTEGER PRIMARY KEY,
    Title       TEXT,
    Description TEXT,
    FromDate    DATETIME,             -- MainForm_Load: [FromDate] <= today
    Date        DATETIME,             --                [Date] >= today
    IsDone      BIT     DEFAULT 0,
    UserID      INTEGER DEFAULT 0
);

CREATE TABLE Comment (
    ID          INTEGER PRIMARY KEY,
    Title       TEXT,
    Description TEXT,
    Date        DATETIME,
    UserID      INTEGER DEFAULT 0
);

CREATE TABLE Tell (
    ID          INTEGER PRIMARY KEY,
    Name        TEXT,
    Tel         TEXT,
    Mobile      TEXT,
    Fax         TEXT,
    Address     TEXT,
    Description TEXT
);

CREATE TABLE UseDays (
    ID    INTEGER PRIMARY KEY,
    Date  DATETIME,                   -- MainForm_Load: [Date] = today
    Flag  TEXT                        -- shown as it is in lastValueLabel
);

-- ---------------------------------------------------------------------------------------------------
-- Licence (local tables). LicenseManager reads rows in order through column zV6wCwutRt; SystemHash reads
-- Hashed_CPU by index ([0], [1]), so neither table has another column.
-- ---------------------------------------------------------------------------------------------------
CREATE TABLE GtBw39stk0RP (
    zV6wCwutRt TEXT
);

CREATE TABLE Hashed_CPU (
    MachineCodesHash   TEXT,
    OnlineConfirmation BIT DEFAULT 0
);

-- ===================================================================================================
-- Start rows of a new shop
-- ===================================================================================================

-- Admin: user 1 (User.CanDelete protects ID 1; MainForm's admin-only menus test ID 1). Login name 'admin'
-- (UserController.cs:16 names the users 'admin'/'system'); the password is stored in plain text because
-- User.cs reads and writes it untransformed and nothing in the tree hashes it: default password 'admin'.
INSERT INTO SecurityLogin (UserID, Name, Password, FirstName, LastName, DefaultUser, SaveUserName, SavePassword,
                           LockDateTime, IncDec, Activate, ChangePass, Vip, PasswordHint, FailedAttempts,
                           UnlockDate, LockStatus, TemporaryPassword)
VALUES (1, 'admin', 'admin', 'مدیر', 'سیستم', 1, 1, 0, '', '', 1, 1, 0, '1', 0, NULL, 0, 0);

-- groups 'اصلی' of each type (Utils.CorrectItemValues inserts them when missing).
INSERT INTO groups (ID, title, type, idGroup) VALUES (1, 'اصلی', 1, 0);
INSERT INTO groups (ID, title, type, idGroup) VALUES (2, 'اصلی', 2, 0);
INSERT INTO groups (ID, title, type, idGroup) VALUES (3, 'اصلی', 3, 2);

-- Person 1: the cash customer the sale forms fall back to (customer id 0 -> 1).
INSERT INTO tblPersons (py_id, py_code, py_name, py_family, py_esname, py_groupid, py_kind, py_quantity, py_userid,
                        py_active, py_account)
VALUES (1, '000001', 'مشتری', 'نقدی', 'مشتری نقدی', 1, '', 0, 1, 1, 1);

-- Units.
INSERT INTO Unit (ID, Name) VALUES (1, 'عدد');
INSERT INTO Unit (ID, Name) VALUES (2, 'کیلوگرم');
INSERT INTO Unit (ID, Name) VALUES (3, 'گرم');
INSERT INTO Unit (ID, Name) VALUES (4, 'متر');
INSERT INTO Unit (ID, Name) VALUES (5, 'سانتی متر');
INSERT INTO Unit (ID, Name) VALUES (6, 'لیتر');
INSERT INTO Unit (ID, Name) VALUES (7, 'بسته');
INSERT INTO Unit (ID, Name) VALUES (8, 'جعبه');
INSERT INTO Unit (ID, Name) VALUES (9, 'کارتن');
INSERT INTO Unit (ID, Name) VALUES (10, 'دستگاه');
INSERT INTO Unit (ID, Name) VALUES (11, 'جفت');
INSERT INTO Unit (ID, Name) VALUES (12, 'متر مربع');

INSERT INTO Store (ID, Name, Description) VALUES (1, 'انبار اصلی', '');

-- DISPLAYINFOS 1..24: DisplayInfo.Read's rows, each parsable (bool.Parse/int.Parse run without try);
-- values are DisplayInfo's field defaults. Separators: '#', Utils.SepRow '|*#', Utils.SepCol '%$&'.
INSERT INTO DISPLAYINFOS VALUES (1, '', NULL);                                   -- name
INSERT INTO DISPLAYINFOS VALUES (2, '', NULL);                                   -- tel
INSERT INTO DISPLAYINFOS VALUES (3, '', NULL);                                   -- address
INSERT INTO DISPLAYINFOS VALUES (4, 'B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#B Yekan; 10pt#75 80#19 25#10 11 12.5 15 17#82', NULL); -- 15 fonts, logo sizes A4/A5/roll, roll width
INSERT INTO DISPLAYINFOS VALUES (5, 'False#1#', '');                             -- backup auto#days#path; [2] last backup
INSERT INTO DISPLAYINFOS VALUES (6, '0#0', NULL);                                -- rounding money#value
INSERT INTO DISPLAYINFOS VALUES (7, 'تومان', NULL);                              -- currency
INSERT INTO DISPLAYINFOS VALUES (8, '1px solid black CAD5C9 0F22B F1CDCA 9AD8CE', NULL); -- line + 4 colours
INSERT INTO DISPLAYINFOS VALUES (9, '2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#2#', NULL); -- 94 show flags
INSERT INTO DISPLAYINFOS VALUES (10, '|*#|*#|*#|*#|*#حقوقی|*#', NULL);          -- postal|national|ShSh|economic|seller|company type|Yekta
INSERT INTO DISPLAYINFOS VALUES (11, '0#255#255#255#0', NULL);                   -- background idx#r#g#b#layout
INSERT INTO DISPLAYINFOS VALUES (12, '', NULL);                                  -- last update check (MM/dd/yyyy)
INSERT INTO DISPLAYINFOS VALUES (13, '0', NULL);                                 -- software font index
INSERT INTO DISPLAYINFOS VALUES (14, '200', NULL);                               -- search count
INSERT INTO DISPLAYINFOS VALUES (15, '7', NULL);                                 -- tax percent (code default)
INSERT INTO DISPLAYINFOS VALUES (16, 'Tahoma; 10pt#Tahoma; 10pt#Tahoma; 10pt', NULL); -- 3 extra fonts
INSERT INTO DISPLAYINFOS VALUES (17, '', NULL);                                  -- manual backup path
INSERT INTO DISPLAYINFOS VALUES (18, '', NULL);                                  -- private key
INSERT INTO DISPLAYINFOS VALUES (19, 'False%$&0%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&0%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&0%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&0%$&%$&%$&%$&%$&False%$&False%$&|*#False%$&0%$&%$&%$&%$&%$&False%$&False%$&', NULL); -- 5 signature/description blocks
INSERT INTO DISPLAYINFOS VALUES (20, 'False|*#0|*#0|*#0|*#0|*#0', NULL);         -- price barcode
INSERT INTO DISPLAYINFOS VALUES (21, 'False|*#1|*#0|*#|*#|*#|*#|*#587|*#False|*#|*#|*#|*#', ''); -- web backup; [2] last web backup
INSERT INTO DISPLAYINFOS VALUES (22, '0|*#0|*#False|*#0|*#0|*#0|*#0', NULL);     -- bill
INSERT INTO DISPLAYINFOS VALUES (23, '', 'False');                               -- send-version name; [2] status
INSERT INTO DISPLAYINFOS VALUES (24, '', NULL);                                  -- contract text
-- 25: stored schema version, read by DatabaseHelper.GetStoredVersionText/SyncStoredVersion (48-char SELECT,
-- e.g. SELECT [VALUE] FROM [DISPLAYINFOS] WHERE [ID]=25). It is the current version, so AccessSetup's 19
-- migrations (thresholds in EasyFactor.cs RunSelectedTasks, 7-char versions up to this one) do nothing.
INSERT INTO DISPLAYINFOS VALUES (25, '3.5.1.0', NULL);
-- 26: document-number patterns (Pattern.ReadDB reads column "value"): id%$&pattern%$&reset%$&start per
-- row, rows joined by '|*#'; id = (int)Constants.FactorPatterns: 1 Sell, 2 Buy, 3 SellBack, 4 BuyBack,
-- 5 PreSell, 6 Exit, 7 Member (6 digits: PersonAddForm checks length 6).
INSERT INTO DISPLAYINFOS VALUES (26, '1%$&**nnnn**%$&Never%$&1|*#2%$&**nnnn**%$&Never%$&1|*#3%$&**nnnn**%$&Never%$&1|*#4%$&**nnnn**%$&Never%$&1|*#5%$&**nnnn**%$&Never%$&1|*#6%$&**nnnn**%$&Never%$&1|*#7%$&**nnnnnn**%$&Never%$&1', NULL);
-- 27: backup reminder (DatabaseHelper.CheckTrialExpiry: 'false' turns the reminder off).
INSERT INTO DISPLAYINFOS VALUES (27, 'true', NULL);

-- Code/Utils.cs CorrectItemValues finds every row it checks, so it inserts nothing on a new file.
INSERT INTO setting (ID, name, value) VALUES (1, 'botanLastSync', '0');
INSERT INTO setting (ID, name, value) VALUES (2, 'cashierLastSync', '0');
INSERT INTO setting (ID, name, value) VALUES (3, 'mojodLastSync', '0');
INSERT INTO DisplayInfo (id, Name, Logo, Tel, Address, Time, FactorGroup, FactorSubGroup, FactorSerial, Date)
VALUES (1, 1, 1, 0, 1, 1, 0, 0, 0, '');
INSERT INTO DisplayInfo (id, Name, Logo, Tel, Address, Time, FactorGroup, FactorSubGroup, FactorSerial, Date)
VALUES (2, 0, 0, 0, 0, 0, 0, 0, 1, '');
INSERT INTO footer (ID, showDate, showLogo, showTel, showAddress, showEnName) VALUES (1, 'checked', 'checked', '', '', '');
INSERT INTO footer (ID, showDate, showLogo, showTel, showAddress, showEnName) VALUES (2, '', '', '', '', '');
INSERT INTO footer (ID, showDate, showLogo, showTel, showAddress, showEnName) VALUES (3, '', '', '', '', '');
INSERT INTO footer (ID, showDate, showLogo, showTel, showAddress, showEnName) VALUES (4, '', '', '', '', '');

INSERT INTO LocalSettings (ID, DataSource, IsServerMode) VALUES (1, '', 0);

-- SMS: sending off ([enable] is bool.Parse'd at start, so it must be 'False', not empty). One panel, the SMS
-- gateway stand-in (stubs/SmsGateway) on 127.0.0.1:8025: ID%$&Provider%$&RegisterLink%$&LogoLink%$&Separator%$&
-- Type%$&SendPattern (tel, to, text, user, password, key)%$&ResultFunction (C# class SMS, GetResult(answer) gives
-- "count\ntext" from the panel's answer "status;count;id").
INSERT INTO sms (ID, panels, account, enable, count, sections) VALUES (1, '1%$&پنل پیامک محلی%$&http://127.0.0.1:8025/%$&%$&,%$&1%$&http://127.0.0.1:8025/send?from={0}&to={1}&text={2}&username={3}&password={4}&apikey={5}%$&public class SMS { public static string GetResult(string r) { string[] p = r.Trim().Split('';''); if (p.Length != 3) return ""; if (p[0] == "0") return p[1] + "\nپیامک با شناسه " + p[2] + " ارسال شد."; if (p[0] == "1") return "0\nنام کاربری پنل پیامک وارد نشده است."; if (p[0] == "2") return "0\nشماره گیرنده نامعتبر است."; return "0\nخطای پنل پیامک: " + p[0]; } }', '', 'False', '', '');
INSERT INTO sms (ID, panels, account, enable, count, sections) VALUES (2, '', '', 'False', '', '');
INSERT INTO sms (ID, panels, account, enable, count, sections) VALUES (3, '', '', 'False', '', '');
INSERT INTO sms (ID, panels, account, enable, count, sections) VALUES (4, '', '', 'False', '', '');

-- Licence, not activated. LicenseManager.CheckActivation reads rows 1-3, takes row 4 = product code,
-- row 5 = licence key, row 6 = days used encrypted with EncryptString(days, "5L2HhK604ZTt"); IsLicenseValid
-- (not run for the Factor edition) takes row 1 = key, row 2 = days; ReadExpiryDate (Startup's day counter)
-- takes row 1 as days, so for this edition row 1 is a day row. The product code (4) and the key (5) are
-- empty, so the start shows the activation form; the day rows hold EncryptString("0") (day 0 = 2015-01-01),
-- which decrypts to an int as CheckActivation requires before it looks at the key.
INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES ('VXoSpl1XvStX72sdnKQgfg=='); -- 1
INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES ('VXoSpl1XvStX72sdnKQgfg=='); -- 2
INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES ('VXoSpl1XvStX72sdnKQgfg=='); -- 3
INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES ('');                         -- 4 product code
INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES ('');                         -- 5 licence key
INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES ('VXoSpl1XvStX72sdnKQgfg=='); -- 6 days used
INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES ('VXoSpl1XvStX72sdnKQgfg=='); -- 7

-- SystemHash.CheckHash: row 1 product code, row 2 unlock code (both empty), row 3 machine hashes + not
-- confirmed online.
INSERT INTO Hashed_CPU (MachineCodesHash, OnlineConfirmation) VALUES ('', 0);
INSERT INTO Hashed_CPU (MachineCodesHash, OnlineConfirmation) VALUES ('', 0);
INSERT INTO Hashed_CPU (MachineCodesHash, OnlineConfirmation) VALUES ('', 0);

-- CustomSort: the default sort orders AccessSetup.InsertAccessForms writes (migration 3.2.0.0)
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (1, 'اشخاص', 'کد اشتراک', 1, 'نام خانوادگی', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (2, 'کالاها', 'کد کالا', 1, 'شرح کالا', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (3, 'خدمات', 'کد خدمات', 1, 'شرح خدمات', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (4, 'فهرست اشخاص', 'کد اشتراک', 1, 'نام خانوادگی', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (5, 'زیر گروه های کالا', 'گروه', 1, 'نام', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (6, 'مانده حساب اشخاص', 'نام صاحب حساب', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (7, 'یادآوری ها و کارهای روزانه', 'تاریخ', 1, 'عنوان', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (8, 'گزارش ورود و خروج کاربران', 'تاریخ', 0, 'ساعت', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (9, 'گزارش خدمات', 'کد خدمات', 1, 'شرح خدمات', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (10, 'گزارش موجودی کالاها', 'کد کالا', 1, 'شرح کالا', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (11, 'گزارش کاردکس کالاها', 'کد کالا', 1, 'شرح کالا', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (12, 'گزارش سود فروش کالاها', 'کد کالا', 1, 'شرح کالا', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (13, 'گزارش گردش ریالی کالاها', 'کد کالا', 1, 'شرح کالا', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (14, 'گزارش قیمت کالاها', 'کد کالا', 1, 'شرح کالا', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (15, 'گزارش جامع خرید کالا', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (16, 'گزارش جامع فروش کالا', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (17, 'گزارش جامع برگشت از خرید کالا', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (18, 'گزارش جامع برگشت از فروش کالا', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (19, 'گزارش جامع برگه های فروش', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (20, 'گزارش جامع همه اسناد', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (21, 'لیست فاکتورهای خرید', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (22, 'لیست فاکتورهای فروش', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (23, 'لیست برگشت از خرید', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (24, 'لیست برگشت از فروش', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (25, 'لیست برگه های فروش', 'تاریخ', 1, 'مبلغ', 1, 1);
INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (26, 'لیست اسناد خروج از انبار', 'تاریخ', 1, 'مبلغ', 1, 1);
