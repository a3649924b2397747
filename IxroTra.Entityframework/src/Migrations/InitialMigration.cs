/*
 * Builds the whole local SQLite schema as an EF Core migration. Up creates the tables with their
 * columns, primary keys and foreign keys, then adds indexes on foreign-key columns. Down drops
 * each table created directly in Up, plus PayPeriod, WorkOrder and TechnicianCostCenter. Up
 * creates tables without foreign keys first and each dependent table after the table it
 * references. Three table creations and the constraints of ServiceContract are handed to helper
 * methods of this partial class at fixed points. Column types follow SQLite storage classes:
 * strings, dates, GUIDs, chars and decimals become TEXT, booleans and ints become INTEGER, and
 * doubles become REAL.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // BillingCode is keyed by RateCode alone, so a rate code can exist only once no matter
            // what CompanyCode holds; inserting the same RateCode under a second company breaks
            // the key. Its flags are non-null 0/1 INTEGER values, while both timestamps and the
            // error and description texts may be null.
            migrationBuilder.CreateTable(
                name: "BillingCode",
                columns: table => new
                {
                    RateCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    RateDescription = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Key names follow the PK_<table> pattern used by every table here; a later
                    // migration that alters or drops this key refers to it by this exact name.
                    table.PrimaryKey("PK_BillingCode", x => x.RateCode);
                });

            // BillingHeader allows at most one row per WorkOrderId, a GUID stored as TEXT, and
            // BillingDetails and Taxes are free TEXT. The table declares no foreign key, so
            // nothing ties WorkOrderId to an existing row elsewhere. It has the shorter
            // bookkeeping set, without the pending-send, pending-delete and send-error columns.
            migrationBuilder.CreateTable(
                name: "BillingHeader",
                columns: table => new
                {
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    BillingDetails = table.Column<string>(type: "TEXT", nullable: true),
                    Taxes = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // GUID keys in SQLite TEXT are compared as strings, so raw SQL that looks up a
                    // WorkOrderId must use the same text form EF Core writes, or it will miss the
                    // row.
                    table.PrimaryKey("PK_BillingHeader", x => x.WorkOrderId);
                });

            // CompanyEquipmentItem is a small lookup list with no bookkeeping columns. Labors
            // references it further down, so it is created before Labors.
            migrationBuilder.CreateTable(
                name: "CompanyEquipmentItem",
                columns: table => new
                {
                    CompanyEquipmentItemCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // This key is the principal column of
                    // FK_Labors_CompanyEquipmentItem_CompanyEquipmentItemCode. Because that
                    // foreign key has no delete action, SQLite refuses to delete a code that a
                    // Labors row still uses.
                    table.PrimaryKey("PK_CompanyEquipmentItem", x => x.CompanyEquipmentItemCode);
                });

            // Customer carries address, contact and flag columns plus the full bookkeeping set.
            // AllCostCenterFlag and IsActive are non-null, so a customer saved without them reads
            // back as false (0), never as null.
            migrationBuilder.CreateTable(
                name: "Customer",
                columns: table => new
                {
                    CustomerCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerName = table.Column<string>(type: "TEXT", nullable: true),
                    Address1 = table.Column<string>(type: "TEXT", nullable: true),
                    Address2 = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    State = table.Column<string>(type: "TEXT", nullable: true),
                    ZipCode = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    AllCostCenterFlag = table.Column<bool>(type: "INTEGER", nullable: false),
                    CustomerEmail = table.Column<string>(type: "TEXT", nullable: true),
                    IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // CustomerCode is the principal column of
                    // FK_CustomerCostCenter_Customer_CustomerCode, and WorkOrder is indexed on a
                    // column of the same name. Renaming or retyping it means changing that foreign
                    // key as well.
                    table.PrimaryKey("PK_Customer", x => x.CustomerCode);
                });

            // CustomItemTemplate is keyed by UserDefinedNumber, not by Id. Id is a non-null GUID,
            // but it is neither a key nor unique, so two templates may share an Id. Validation is
            // a non-null boolean, and IsDeleted is the only bookkeeping column.
            migrationBuilder.CreateTable(
                name: "CustomItemTemplate",
                columns: table => new
                {
                    UserDefinedNumber = table.Column<string>(type: "TEXT", nullable: false),
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    SequenceNumber = table.Column<string>(type: "TEXT", nullable: true),
                    Type = table.Column<string>(type: "TEXT", nullable: true),
                    Prompt = table.Column<string>(type: "TEXT", nullable: true),
                    Validation = table.Column<bool>(type: "INTEGER", nullable: false),
                    DisplayMask = table.Column<string>(type: "TEXT", nullable: true),
                    StatusFlag = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Both CustomItemOption and CustomItem cascade from this key. Deleting one
                    // template row deletes its options and every CustomItem row with that
                    // UserDefinedNumber, across all work orders.
                    table.PrimaryKey("PK_CustomItemTemplate", x => x.UserDefinedNumber);
                });

            // Enterprise is the only table whose key is an integer generated by the database. The
            // Sqlite:Autoincrement annotation below the Id column makes it INTEGER PRIMARY KEY
            // AUTOINCREMENT.
            migrationBuilder.CreateTable(
                name: "Enterprise",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Region = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // With AUTOINCREMENT, SQLite never reuses an id. For example, with rows 1, 2
                    // and 3 and row 3 deleted, the next insert gets 4, not 3. Inserts should leave
                    // Id at 0 so SQLite assigns it.
                    table.PrimaryKey("PK_Enterprise", x => x.Id);
                });

            // FormTemplates is keyed by Id. TransactionId is a second non-null GUID that is not
            // unique. DocumentId is a plain nullable string with no foreign key, so it is not tied
            // to any Document row.
            migrationBuilder.CreateTable(
                name: "FormTemplates",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    TransactionId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DocumentId = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteCode = table.Column<string>(type: "TEXT", nullable: true),
                    FormDescription = table.Column<string>(type: "TEXT", nullable: true),
                    FormType = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id identifies a row here; two templates may share a DocumentId,
                    // CompanyCode and SiteCode.
                    table.PrimaryKey("PK_FormTemplates", x => x.Id);
                });

            // Job has no bookkeeping columns. Latitude, Longitude and WageRateLevel are non-null
            // decimals stored as TEXT, so a job without coordinates is saved as 0 and 0, not null.
            // EF Core's SQLite provider converts these values to and from their text form.
            migrationBuilder.CreateTable(
                name: "Job",
                columns: table => new
                {
                    JobCode = table.Column<string>(type: "TEXT", nullable: false),
                    JobDescription = table.Column<string>(type: "TEXT", nullable: true),
                    Address1 = table.Column<string>(type: "TEXT", nullable: true),
                    Address2 = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    State = table.Column<string>(type: "TEXT", nullable: true),
                    ZipCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteCode = table.Column<string>(type: "TEXT", nullable: true),
                    Latitude = table.Column<decimal>(type: "TEXT", nullable: false),
                    Longitude = table.Column<decimal>(type: "TEXT", nullable: false),
                    WageRateLevel = table.Column<decimal>(type: "TEXT", nullable: false),
                    WorkStateTaxCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkCountyTaxCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkLocalTaxCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkCompCode = table.Column<string>(type: "TEXT", nullable: true),
                    PhaseMask = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // JobCode alone is the key, and WorkOrder is indexed on a JobCode column.
                    // Phase also uses JobCode as part of its key, but without a foreign key to
                    // this table.
                    table.PrimaryKey("PK_Job", x => x.JobCode);
                });

            // MaterialMarkup stores ten cost-level and markup-value pairs as fixed columns. All
            // twenty are non-null decimals, so unused levels hold 0. StartDate and EndDate may be
            // null, and the table has no bookkeeping columns.
            migrationBuilder.CreateTable(
                name: "MaterialMarkup",
                columns: table => new
                {
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: false),
                    MarkupCode = table.Column<string>(type: "TEXT", nullable: false),
                    MarkupType = table.Column<string>(type: "TEXT", nullable: true),
                    StartDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    EndDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    MaximumCostLevel1 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel2 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel3 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel4 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel5 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel6 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel7 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel8 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel9 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MaximumCostLevel10 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue1 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue2 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue3 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue4 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue5 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue6 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue7 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue8 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue9 = table.Column<decimal>(type: "TEXT", nullable: false),
                    MarkupValue10 = table.Column<decimal>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key orders MarkupCode before CompanyCode, which is the reverse of the
                    // declaration order. Its index therefore sorts by MarkupCode first and can
                    // serve lookups by MarkupCode alone, but not by CompanyCode alone. For
                    // example, ("M1","A") and ("M1","B") coexist, while a second ("M1","A") is
                    // rejected.
                    table.PrimaryKey("PK_MaterialMarkup", x => new { x.MarkupCode, x.CompanyCode });
                });

            // OtherChargeItem is a lookup list keyed by OtherCostItemCode. OtherCharge refers to
            // it through a column of the same name.
            migrationBuilder.CreateTable(
                name: "OtherChargeItem",
                columns: table => new
                {
                    OtherCostItemCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Because OtherCharge's foreign key to this key has no delete action, an item
                    // still used by an OtherCharge row cannot be deleted.
                    table.PrimaryKey("PK_OtherChargeItem", x => x.OtherCostItemCode);
                });

            // Payments is keyed by Id. Here TransactionId is a nullable string, unlike the GUID
            // column of the same name in FormTemplates. NetAmount is a non-null double stored as
            // REAL, unlike the decimal money columns elsewhere, which are stored as TEXT.
            // WorkOrderCode and CustomerId are plain strings with no foreign key.
            migrationBuilder.CreateTable(
                name: "Payments",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkOrderCode = table.Column<string>(type: "TEXT", nullable: true),
                    TransactionId = table.Column<string>(type: "TEXT", nullable: true),
                    TechnicianCode = table.Column<string>(type: "TEXT", nullable: true),
                    Currency = table.Column<string>(type: "TEXT", nullable: true),
                    NetAmount = table.Column<double>(type: "REAL", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerId = table.Column<string>(type: "TEXT", nullable: true),
                    PaymentStatus = table.Column<string>(type: "TEXT", nullable: true),
                    PaymentLink = table.Column<string>(type: "TEXT", nullable: true),
                    WoStatusUpdated = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id must be unique, so several payments may share a WorkOrderCode or
                    // TransactionId.
                    table.PrimaryKey("PK_Payments", x => x.Id);
                });

            // Delegates creation of the table that Down later drops as "PayPeriod". No table
            // created directly in Up declares a foreign key to PayPeriod, so moving this call
            // changes only the creation order.
            CreatePayPeriodTable(migrationBuilder);

            // On PayType, WoTimeSelectable and NonWoTimeSelectable are independent non-null flags.
            // A pay type can therefore be marked for both, either one, or neither kind of time.
            migrationBuilder.CreateTable(
                name: "PayType",
                columns: table => new
                {
                    PayTypeCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    PayTypeDescription = table.Column<string>(type: "TEXT", nullable: true),
                    WoTimeSelectable = table.Column<bool>(type: "INTEGER", nullable: false),
                    NonWoTimeSelectable = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Pay type codes are unique across companies, because CompanyCode is not part
                    // of the key.
                    table.PrimaryKey("PK_PayType", x => x.PayTypeCode);
                });

            // In Phase, PhaseCode, CostTypeCode and JobCode are all non-null because together they
            // form the key. WageRateLevel is a non-null decimal, so a missing value is stored as
            // 0.
            migrationBuilder.CreateTable(
                name: "Phase",
                columns: table => new
                {
                    PhaseCode = table.Column<string>(type: "TEXT", nullable: false),
                    CostTypeCode = table.Column<string>(type: "TEXT", nullable: false),
                    JobCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    Status = table.Column<string>(type: "TEXT", nullable: true),
                    WageRateLevel = table.Column<decimal>(type: "TEXT", nullable: false),
                    CostTypeDescription = table.Column<string>(type: "TEXT", nullable: true),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // A phase code is unique only within one cost type and one job. For example,
                    // ("01","L","J1") and ("01","M","J1") coexist. The index
                    // IX_WorkOrder_PhaseCode_CostTypeCode_JobCode lists the same three columns in
                    // the same order.
                    table.PrimaryKey("PK_Phase", x => new { x.PhaseCode, x.CostTypeCode, x.JobCode });
                });

            // PreTimeCards is keyed by a string SystemId. Hours is a non-null decimal stored as
            // TEXT. WorkOrderCode, JobCode and PayType are plain text, with no foreign key to Job
            // or PayType.
            migrationBuilder.CreateTable(
                name: "PreTimeCards",
                columns: table => new
                {
                    SystemId = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkOrderCode = table.Column<string>(type: "TEXT", nullable: true),
                    JobCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    PayType = table.Column<string>(type: "TEXT", nullable: true),
                    Hours = table.Column<decimal>(type: "TEXT", nullable: false),
                    Memo = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // SystemId values must be supplied by the application, because a TEXT key is
                    // never generated by SQLite.
                    table.PrimaryKey("PK_PreTimeCards", x => x.SystemId);
                });

            // In Signature, SignatureDateTime is non-null, unlike most date columns here, and
            // TaxAmount is a non-null REAL. Base64Signature keeps the signature as a TEXT string,
            // and CustomerEmails is a single TEXT value. WorkOrderId is a non-null GUID without a
            // foreign key.
            migrationBuilder.CreateTable(
                name: "Signature",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CustomerName = table.Column<string>(type: "TEXT", nullable: true),
                    WorkSummary = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerEmails = table.Column<string>(type: "TEXT", nullable: true),
                    SignatureDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    TaxAmount = table.Column<double>(type: "REAL", nullable: false),
                    Base64Signature = table.Column<string>(type: "TEXT", nullable: true),
                    PricingVisibility = table.Column<bool>(type: "INTEGER", nullable: false),
                    ShowPONotes = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the principal column for SignatureDetail and SignatureNote. Neither of
                    // them cascades, so their rows outlive nothing and must be removed or detached
                    // before a signature is deleted.
                    table.PrimaryKey("PK_Signature", x => x.Id);
                });

            // Site holds address, coordinates, an alert note, and flags for showing that note and
            // for lookup use. Latitude and Longitude are non-null decimals, so missing values are
            // stored as 0. CustomerCode is plain text with no foreign key to Customer.
            migrationBuilder.CreateTable(
                name: "Site",
                columns: table => new
                {
                    SiteCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    CustomerCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteName = table.Column<string>(type: "TEXT", nullable: true),
                    Address1 = table.Column<string>(type: "TEXT", nullable: true),
                    Address2 = table.Column<string>(type: "TEXT", nullable: true),
                    City = table.Column<string>(type: "TEXT", nullable: true),
                    State = table.Column<string>(type: "TEXT", nullable: true),
                    ZipCode = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    Latitude = table.Column<decimal>(type: "TEXT", nullable: false),
                    Longitude = table.Column<decimal>(type: "TEXT", nullable: false),
                    Status = table.Column<string>(type: "TEXT", nullable: true),
                    AlertNote = table.Column<string>(type: "TEXT", nullable: true),
                    DisplaySiteAlertNote = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // SiteCode is referenced by SiteEquipment's foreign key, which has no delete
                    // action, so a site with equipment rows cannot be deleted. WorkOrder is also
                    // indexed on a SiteCode column.
                    table.PrimaryKey("PK_Site", x => x.SiteCode);
                });

            // SiteContacts has no foreign key to Site, so contacts can exist for a SiteCode with
            // no Site row and remain after that site is deleted. ContactId and PhoneId are
            // non-null integers that are not generated, so the application must supply them.
            migrationBuilder.CreateTable(
                name: "SiteContacts",
                columns: table => new
                {
                    SiteCode = table.Column<string>(type: "TEXT", nullable: false),
                    ContactId = table.Column<int>(type: "INTEGER", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    ContactName = table.Column<string>(type: "TEXT", nullable: true),
                    PhoneId = table.Column<int>(type: "INTEGER", nullable: false),
                    PhoneNumber = table.Column<string>(type: "TEXT", nullable: true),
                    PrimaryContact = table.Column<bool>(type: "INTEGER", nullable: false),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Status = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // ContactId is unique only within a site. For example, contact 1 at "S1" and
                    // contact 1 at "S2" coexist, while a second contact 1 at "S1" is rejected.
                    table.PrimaryKey("PK_SiteContacts", x => new { x.SiteCode, x.ContactId });
                });

            // SiteEquipmentMake has only three columns, all non-null and all part of the key. A
            // row records nothing more than that a make and model pair exists for a company.
            migrationBuilder.CreateTable(
                name: "SiteEquipmentMake",
                columns: table => new
                {
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: false),
                    Make = table.Column<string>(type: "TEXT", nullable: false),
                    Model = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key orders the columns as Make, Model, CompanyCode. An identical triple
                    // is rejected, while ("M","X","A") and ("M","X","B") coexist. The key's index
                    // sorts by Make first.
                    table.PrimaryKey("PK_SiteEquipmentMake", x => new { x.Make, x.Model, x.CompanyCode });
                });

            // SiteEquipmentType is keyed by SystemType. SiteEquipment points at it through an
            // optional foreign key.
            migrationBuilder.CreateTable(
                name: "SiteEquipmentType",
                columns: table => new
                {
                    SystemType = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteEquipmentDescription = table.Column<string>(type: "TEXT", nullable: true),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Deleting a type that SiteEquipment rows still reference is refused, because
                    // that foreign key has no delete action.
                    table.PrimaryKey("PK_SiteEquipmentType", x => x.SystemType);
                });

            // SiteServiceContract is keyed by contract code plus site code, so one contract code
            // can cover several sites. WorkOrder has an index on the same two column names, in the
            // same order.
            migrationBuilder.CreateTable(
                name: "SiteServiceContract",
                columns: table => new
                {
                    ServiceContractCode = table.Column<string>(type: "TEXT", nullable: false),
                    ServiceContractSiteCode = table.Column<string>(type: "TEXT", nullable: false),
                    ServiceContractDescription = table.Column<string>(type: "TEXT", nullable: true),
                    BeginDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    EndDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ContractTypeDescription = table.Column<string>(type: "TEXT", nullable: true),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // For example, ("C1","S1") and ("C1","S2") are separate rows, and a second
                    // ("C1","S1") is rejected.
                    table.PrimaryKey("PK_SiteServiceContract", x => new { x.ServiceContractCode, x.ServiceContractSiteCode });
                });

            // Status is keyed by a C# char that EF Core stores as a one-character TEXT value.
            // CompanyCode is not part of the key, so status "A" can exist only once for all
            // companies.
            migrationBuilder.CreateTable(
                name: "Status",
                columns: table => new
                {
                    StatusCode = table.Column<char>(type: "TEXT", nullable: false),
                    StatusCodeDescription = table.Column<string>(type: "TEXT", nullable: true),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    Selectable = table.Column<bool>(type: "INTEGER", nullable: false),
                    StatusFlag = table.Column<string>(type: "TEXT", nullable: true),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // StatusCode is the column WorkOrder is indexed on. Changing its CLR type from
                    // char would also change how existing one-character keys are read back.
                    table.PrimaryKey("PK_Status", x => x.StatusCode);
                });

            // SyncInfo keys one row per SyncKey string. LastSyncDate is a nullable DateTimeOffset
            // stored as TEXT together with its UTC offset. UserId is a non-null GUID.
            migrationBuilder.CreateTable(
                name: "SyncInfo",
                columns: table => new
                {
                    SyncKey = table.Column<string>(type: "TEXT", nullable: false),
                    LastSyncDate = table.Column<DateTimeOffset>(type: "TEXT", nullable: true),
                    UserId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // UserId is not part of the key, so two users cannot each have a row with the
                    // same SyncKey.
                    table.PrimaryKey("PK_SyncInfo", x => x.SyncKey);
                });

            // TaskItem is keyed by a GUID Id. TaskCode is nullable and not unique. TaskPrice is a
            // non-null decimal stored as TEXT, and IsFlatRate and IsLookup are non-null flags.
            migrationBuilder.CreateTable(
                name: "TaskItem",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    TaskCode = table.Column<string>(type: "TEXT", nullable: true),
                    TaskDescription = table.Column<string>(type: "TEXT", nullable: true),
                    TaskNotes = table.Column<string>(type: "TEXT", nullable: true),
                    TaskPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsFlatRate = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // WorkOrderTask cascades from this Id. Deleting a TaskItem therefore deletes
                    // every WorkOrderTask row that uses it, across all work orders.
                    table.PrimaryKey("PK_TaskItem", x => x.Id);
                });

            // Technician uses EF Core's table-per-hierarchy mapping: Discriminator, a non-null
            // column capped at 21 characters, records which entity type each row is.
            // WarehouseCode, the nullable-bool AllWareHouseFlag and DefaultLaborBillCode are null
            // on rows of types that do not have those properties.
            migrationBuilder.CreateTable(
                name: "Technician",
                columns: table => new
                {
                    TechnicianCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    TechnicianName = table.Column<string>(type: "TEXT", nullable: true),
                    TechnicianStatus = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    Discriminator = table.Column<string>(type: "TEXT", maxLength: 21, nullable: false),
                    WarehouseCode = table.Column<string>(type: "TEXT", nullable: true),
                    AllWareHouseFlag = table.Column<bool>(type: "INTEGER", nullable: true),
                    DefaultLaborBillCode = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Three tables reference TechnicianCode. Profile and Assignment cascade from
                    // it, so their rows are deleted with the technician. Labors has no delete
                    // action, so a technician with labor rows cannot be deleted until those rows
                    // are gone.
                    table.PrimaryKey("PK_Technician", x => x.TechnicianCode);
                });

            // Vendor is a small lookup list with no bookkeeping columns. VendorCostCenter cascades
            // from it.
            migrationBuilder.CreateTable(
                name: "Vendor",
                columns: table => new
                {
                    VendorCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    VendorName = table.Column<string>(type: "TEXT", nullable: true),
                    AllCostCenterFlag = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // PurchaseOrder's VendorCode column is plain text and is not tied to this key.
                    table.PrimaryKey("PK_Vendor", x => x.VendorCode);
                });

            // Version has a single non-null column, named the same as the table.
            migrationBuilder.CreateTable(
                name: "Version",
                columns: table => new
                {
                    Version = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The only column is the key, so each distinct version string can be stored
                    // once, and the table holds nothing else.
                    table.PrimaryKey("PK_Version", x => x.Version);
                });

            // WarehouseItems has no foreign key to Warehouses, so an item can name a WarehouseCode
            // that has no Warehouses row. It has no bookkeeping columns.
            migrationBuilder.CreateTable(
                name: "WarehouseItems",
                columns: table => new
                {
                    ItemCode = table.Column<string>(type: "TEXT", nullable: false),
                    WarehouseCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    AlternateItemCode = table.Column<string>(type: "TEXT", nullable: true),
                    ItemCategory = table.Column<string>(type: "TEXT", nullable: true),
                    ItemDescription = table.Column<string>(type: "TEXT", nullable: true),
                    PrimaryVendor = table.Column<string>(type: "TEXT", nullable: true),
                    UnitOfMeasure = table.Column<string>(type: "TEXT", nullable: true),
                    VendorPartNumber = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The same item code may appear once per warehouse. For example, ("I1","W1")
                    // and ("I1","W2") coexist, while a second ("I1","W1") is rejected.
                    table.PrimaryKey("PK_WarehouseItems", x => new { x.ItemCode, x.WarehouseCode });
                });

            // Warehouses is a lookup list. Materials.WarehouseCode references it through an
            // optional foreign key with no delete action.
            migrationBuilder.CreateTable(
                name: "Warehouses",
                columns: table => new
                {
                    WarehouseCode = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    IsLookup = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // A warehouse still named by a Materials row cannot be deleted. WarehouseItems
                    // rows do not block the deletion, because that table has no foreign key here.
                    table.PrimaryKey("PK_Warehouses", x => x.WarehouseCode);
                });

            // WorkOrderType is keyed by TypeCode. PriceVisibility and IsApproved are non-null
            // flags, and no foreign key or index refers to this table.
            migrationBuilder.CreateTable(
                name: "WorkOrderType",
                columns: table => new
                {
                    TypeCode = table.Column<string>(type: "TEXT", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    PriceVisibility = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsApproved = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // No CompanyCode column exists here, so a type code is global to the database.
                    table.PrimaryKey("PK_WorkOrderType", x => x.TypeCode);
                });

            // From here on, Up creates tables that declare foreign keys, each after the table it
            // references. CustomerCostCenter is a pure link table: both of its columns are
            // non-null and together form the key.
            migrationBuilder.CreateTable(
                name: "CustomerCostCenter",
                columns: table => new
                {
                    CostCenterCode = table.Column<string>(type: "TEXT", nullable: false),
                    CustomerCode = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // CostCenterCode leads the key. The CustomerCode foreign key therefore gets
                    // its own index, IX_CustomerCostCenter_CustomerCode, further down.
                    table.PrimaryKey("PK_CustomerCostCenter", x => new { x.CostCenterCode, x.CustomerCode });
                    // The cascade deletes a customer's cost-center links together with the
                    // customer. In Down, this table is dropped before Customer.
                    table.ForeignKey(
                        name: "FK_CustomerCostCenter_Customer_CustomerCode",
                        column: x => x.CustomerCode,
                        principalTable: "Customer",
                        principalColumn: "CustomerCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // CustomItemOption lists the allowed values of a template field. FieldValue is
            // non-null because it is part of the key, while FieldDescription may be null.
            migrationBuilder.CreateTable(
                name: "CustomItemOption",
                columns: table => new
                {
                    UserDefinedNumber = table.Column<string>(type: "TEXT", nullable: false),
                    FieldValue = table.Column<string>(type: "TEXT", nullable: false),
                    FieldDescription = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // UserDefinedNumber is the leading key column, so the key's own index serves
                    // the foreign key below, and no IX index is created for it.
                    table.PrimaryKey("PK_CustomItemOption", x => new { x.UserDefinedNumber, x.FieldValue });
                    // The cascade removes a template's options when the template row is deleted.
                    table.ForeignKey(
                        name: "FK_CustomItemOption_CustomItemTemplate_UserDefinedNumber",
                        column: x => x.UserDefinedNumber,
                        principalTable: "CustomItemTemplate",
                        principalColumn: "UserDefinedNumber",
                        onDelete: ReferentialAction.Cascade);
                });

            // SignatureDetail is keyed by LocalId, and also carries a separate non-null ServerId.
            // SignatureId is nullable, so detail rows may exist unattached. Quantity and UnitPrice
            // are REAL, while Amount is a decimal stored as TEXT.
            migrationBuilder.CreateTable(
                name: "SignatureDetail",
                columns: table => new
                {
                    LocalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Quantity = table.Column<double>(type: "REAL", nullable: false),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    UnitPrice = table.Column<double>(type: "REAL", nullable: false),
                    Date = table.Column<DateTime>(type: "TEXT", nullable: true),
                    StartTime = table.Column<DateTime>(type: "TEXT", nullable: true),
                    EndTime = table.Column<DateTime>(type: "TEXT", nullable: true),
                    UnitOfMeasure = table.Column<string>(type: "TEXT", nullable: true),
                    Equipment = table.Column<string>(type: "TEXT", nullable: true),
                    Task = table.Column<string>(type: "TEXT", nullable: true),
                    SignatureId = table.Column<Guid>(type: "TEXT", nullable: true),
                    ServerId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Amount = table.Column<decimal>(type: "TEXT", nullable: false),
                    Type = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // LocalId alone is unique; ServerId has neither a key nor a unique index, so
                    // duplicate ServerId values are accepted.
                    table.PrimaryKey("PK_SignatureDetail", x => x.LocalId);
                    // With no onDelete argument the default NoAction applies. Deleting a Signature
                    // that still has detail rows fails when SQLite enforces foreign keys, so
                    // details must first be deleted or have SignatureId set to null.
                    table.ForeignKey(
                        name: "FK_SignatureDetail_Signature_SignatureId",
                        column: x => x.SignatureId,
                        principalTable: "Signature",
                        principalColumn: "Id");
                });

            // SignatureNote is a note copy hanging off Signature. It has a nullable SignatureId
            // and no bookkeeping columns.
            migrationBuilder.CreateTable(
                name: "SignatureNote",
                columns: table => new
                {
                    LocalId = table.Column<Guid>(type: "TEXT", nullable: false),
                    NoteCategory = table.Column<string>(type: "TEXT", nullable: true),
                    NoteRichText = table.Column<string>(type: "TEXT", nullable: true),
                    SignatureId = table.Column<Guid>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // LocalId is the only identity, and nothing links a note here to the Note
                    // table.
                    table.PrimaryKey("PK_SignatureNote", x => x.LocalId);
                    // The same NoAction rule as SignatureDetail applies: notes must be removed or
                    // detached before their Signature is deleted.
                    table.ForeignKey(
                        name: "FK_SignatureNote_Signature_SignatureId",
                        column: x => x.SignatureId,
                        principalTable: "Signature",
                        principalColumn: "Id");
                });

            // SiteEquipment is keyed by a GUID Id. YearInstalled is a non-null int, so an unknown
            // year is stored as 0. IsSynced is a flag kept in addition to the usual bookkeeping
            // set. Both SiteCode and SystemType are nullable foreign keys.
            migrationBuilder.CreateTable(
                name: "SiteEquipment",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteEquipmentCode = table.Column<string>(type: "TEXT", nullable: true),
                    StatusFlag = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    SystemType = table.Column<string>(type: "TEXT", nullable: true),
                    Make = table.Column<string>(type: "TEXT", nullable: true),
                    Model = table.Column<string>(type: "TEXT", nullable: true),
                    Serial = table.Column<string>(type: "TEXT", nullable: true),
                    Location = table.Column<string>(type: "TEXT", nullable: true),
                    YearInstalled = table.Column<int>(type: "INTEGER", nullable: false),
                    ContractComment = table.Column<string>(type: "TEXT", nullable: true),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // SiteEquipmentCode is not part of the key, so several rows may share one
                    // code.
                    table.PrimaryKey("PK_SiteEquipment", x => x.Id);
                    // This relationship is optional: a null SystemType skips the check, and a
                    // non-null one must match a SiteEquipmentType row. NoAction blocks deleting a
                    // type that is still in use.
                    table.ForeignKey(
                        name: "FK_SiteEquipment_SiteEquipmentType_SystemType",
                        column: x => x.SystemType,
                        principalTable: "SiteEquipmentType",
                        principalColumn: "SystemType");
                    // This relationship is optional in the same way. NoAction blocks deleting a
                    // Site that still has equipment rows.
                    table.ForeignKey(
                        name: "FK_SiteEquipment_Site_SiteCode",
                        column: x => x.SiteCode,
                        principalTable: "Site",
                        principalColumn: "SiteCode");
                });

            // Called after Customer, Job, Phase, Site, SiteServiceContract and Status exist, whose
            // key columns the WorkOrder indexes below name. It runs before the tables that declare
            // foreign keys to "WorkOrder".
            CreateWorkOrderTable(migrationBuilder);

            // Labors records time entries. Hours, HoursBilled and the geolocation values are
            // non-null REAL, while CompanyEquipmentHours is a decimal stored as TEXT. DateTimeIn
            // and DateTimeOut are nullable, with separate non-null TimeInEmpty and TimeOutEmpty
            // flags. WorkOrderId is a non-null GUID.
            migrationBuilder.CreateTable(
                name: "Labors",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    TechnicianCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DateTimeIn = table.Column<DateTime>(type: "TEXT", nullable: true),
                    DateTimeOut = table.Column<DateTime>(type: "TEXT", nullable: true),
                    TimeInEmpty = table.Column<bool>(type: "INTEGER", nullable: false),
                    TimeOutEmpty = table.Column<bool>(type: "INTEGER", nullable: false),
                    Hours = table.Column<double>(type: "REAL", nullable: false),
                    HoursBilled = table.Column<double>(type: "REAL", nullable: false),
                    PayType = table.Column<string>(type: "TEXT", nullable: true),
                    LaborBillingCode = table.Column<string>(type: "TEXT", nullable: true),
                    BillCustomer = table.Column<string>(type: "TEXT", nullable: true),
                    CostTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    Billed = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdatedToPayroll = table.Column<bool>(type: "INTEGER", nullable: false),
                    Latitude = table.Column<double>(type: "REAL", nullable: false),
                    Longitude = table.Column<double>(type: "REAL", nullable: false),
                    Accuracy = table.Column<double>(type: "REAL", nullable: false),
                    GeoLocationErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    JobSite = table.Column<string>(type: "TEXT", nullable: true),
                    IsJob = table.Column<bool>(type: "INTEGER", nullable: false),
                    PhaseMask = table.Column<string>(type: "TEXT", nullable: true),
                    JobCode = table.Column<string>(type: "TEXT", nullable: true),
                    PhaseCode = table.Column<string>(type: "TEXT", nullable: true),
                    PhaseDescription = table.Column<string>(type: "TEXT", nullable: true),
                    IsTimekeeping = table.Column<bool>(type: "INTEGER", nullable: false),
                    PriceType = table.Column<string>(type: "TEXT", nullable: true),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkOrderCode = table.Column<string>(type: "TEXT", nullable: true),
                    ReadOnly = table.Column<bool>(type: "INTEGER", nullable: false),
                    CompanyEquipmentHours = table.Column<decimal>(type: "TEXT", nullable: false),
                    UpdatedLabor = table.Column<bool>(type: "INTEGER", nullable: false),
                    UpdatedCompanyEquipment = table.Column<bool>(type: "INTEGER", nullable: false),
                    CompanyEquipmentItemCode = table.Column<string>(type: "TEXT", nullable: true),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id identifies a labor row, and there is no uniqueness on technician,
                    // date or work order.
                    table.PrimaryKey("PK_Labors", x => x.Id);
                    // This foreign key is optional with NoAction: a null CompanyEquipmentItemCode
                    // is allowed, and an item still in use cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Labors_CompanyEquipmentItem_CompanyEquipmentItemCode",
                        column: x => x.CompanyEquipmentItemCode,
                        principalTable: "CompanyEquipmentItem",
                        principalColumn: "CompanyEquipmentItemCode");
                    // NoAction here means a technician with labor rows cannot be deleted, even
                    // though deleting a technician cascades to Profile and Assignment. Labors rows
                    // must be removed first.
                    table.ForeignKey(
                        name: "FK_Labors_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode");
                });

            // Profile stores per-technician settings. Authorities and ValidatedWOTypeCode are
            // plain text, and the table uses the shorter bookkeeping set.
            migrationBuilder.CreateTable(
                name: "Profile",
                columns: table => new
                {
                    TechnicianCode = table.Column<string>(type: "TEXT", nullable: false),
                    DefaultCompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    SalesForceId = table.Column<string>(type: "TEXT", nullable: true),
                    ValidatedWOTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    Authorities = table.Column<string>(type: "TEXT", nullable: true),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // TechnicianCode is both the key and the foreign key, so each technician has
                    // at most one profile. The key index covers the relationship, so no separate
                    // index is created.
                    table.PrimaryKey("PK_Profile", x => x.TechnicianCode);
                    // Deleting a technician deletes the technician's profile. In Down, Profile is
                    // dropped before Technician.
                    table.ForeignKey(
                        name: "FK_Profile_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // VendorCostCenter is the vendor counterpart of CustomerCostCenter: a link table whose
            // two non-null columns form the key.
            migrationBuilder.CreateTable(
                name: "VendorCostCenter",
                columns: table => new
                {
                    CostCenterCode = table.Column<string>(type: "TEXT", nullable: false),
                    VendorCode = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // VendorCode is second in the key, so it gets the separate index
                    // IX_VendorCostCenter_VendorCode below.
                    table.PrimaryKey("PK_VendorCostCenter", x => new { x.CostCenterCode, x.VendorCode });
                    // Deleting a vendor deletes its cost-center links.
                    table.ForeignKey(
                        name: "FK_VendorCostCenter_Vendor_VendorCode",
                        column: x => x.VendorCode,
                        principalTable: "Vendor",
                        principalColumn: "VendorCode",
                        onDelete: ReferentialAction.Cascade);
                });

            // ServiceContract's keys and relationships come from ServiceContractConstraints, which
            // receives the same table builder the inline lambdas use. SiteEquipmentId is a
            // non-null GUID and is indexed below.
            migrationBuilder.CreateTable(
                name: "ServiceContract",
                columns: table => new
                {
                    ServiceContractCode = table.Column<string>(type: "TEXT", nullable: false),
                    SiteEquipmentId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ServiceContractDescription = table.Column<string>(type: "TEXT", nullable: true),
                    BeginDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    EndDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ContractTypeDescription = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table => ServiceContractConstraints(table));

            // Assignment links a technician to a work order at a scheduled time. ScheduledDateTime
            // is a non-null DateTimeOffset stored as TEXT with its offset. ProjectedHours is REAL,
            // and ScheduleTimeEmpty is a separate flag.
            migrationBuilder.CreateTable(
                name: "Assignment",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    TechnicianCode = table.Column<string>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ScheduledDateTime = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                    IsDone = table.Column<bool>(type: "INTEGER", nullable: false),
                    SaveRecord = table.Column<bool>(type: "INTEGER", nullable: false),
                    ProjectedHours = table.Column<double>(type: "REAL", nullable: false),
                    ScheduleTimeEmpty = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The key is (Id, TechnicianCode), so the same Id may appear once per
                    // technician. For example, (G,"T1") and (G,"T2") coexist, while a second
                    // (G,"T1") is rejected.
                    table.PrimaryKey("PK_Assignment", x => new { x.Id, x.TechnicianCode });
                    // Deleting a technician deletes all of the technician's assignments.
                    table.ForeignKey(
                        name: "FK_Assignment_Technician_TechnicianCode",
                        column: x => x.TechnicianCode,
                        principalTable: "Technician",
                        principalColumn: "TechnicianCode",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a work order also deletes its assignments, so an assignment row can
                    // be removed through either parent.
                    table.ForeignKey(
                        name: "FK_Assignment_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CustomItem holds one value per template field per work order. AlphaValue and
            // DateValue may be null, while AmountValue is a non-null decimal, so an unset amount
            // reads back as 0.
            migrationBuilder.CreateTable(
                name: "CustomItem",
                columns: table => new
                {
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    UserDefinedNumber = table.Column<string>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    AlphaValue = table.Column<string>(type: "TEXT", nullable: true),
                    AlphaDescription = table.Column<string>(type: "TEXT", nullable: true),
                    DateValue = table.Column<DateTime>(type: "TEXT", nullable: true),
                    AmountValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // The key (UserDefinedNumber, WorkOrderId) allows one value per field per work
                    // order. For example, ("U1",W1) and ("U1",W2) coexist, while a second
                    // ("U1",W1) is rejected.
                    table.PrimaryKey("PK_CustomItem", x => new { x.UserDefinedNumber, x.WorkOrderId });
                    // Deleting a template deletes every value recorded for that field.
                    // UserDefinedNumber leads the key, so no extra index is needed.
                    table.ForeignKey(
                        name: "FK_CustomItem_CustomItemTemplate_UserDefinedNumber",
                        column: x => x.UserDefinedNumber,
                        principalTable: "CustomItemTemplate",
                        principalColumn: "UserDefinedNumber",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a work order deletes its custom values. WorkOrderId is second in
                    // the key, so it is indexed separately below.
                    table.ForeignKey(
                        name: "FK_CustomItem_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Document records file metadata per work order. CreationDateTime is non-null.
            // FormTemplate is a boolean flag, not a link to FormTemplates, and IsDownloaded is a
            // separate flag.
            migrationBuilder.CreateTable(
                name: "Document",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Filename = table.Column<string>(type: "TEXT", nullable: true),
                    Description = table.Column<string>(type: "TEXT", nullable: true),
                    CreationDateTime = table.Column<DateTime>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    FormTemplate = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDownloaded = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Filename is neither a key nor unique, so two documents may name the same
                    // file.
                    table.PrimaryKey("PK_Document", x => x.Id);
                    // Deleting a work order deletes its document rows. Any files on disk are not
                    // touched by the database.
                    table.ForeignKey(
                        name: "FK_Document_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Materials holds parts used on a work order. Quantity, UnitPrice, UnitCost, Extension
            // and PricePerFactor are non-null decimals stored as TEXT. Phase, cost type, warehouse
            // and vendor descriptions are copied into the row as text next to their codes.
            migrationBuilder.CreateTable(
                name: "Materials",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    TaskComplete = table.Column<bool>(type: "INTEGER", nullable: false),
                    Extension = table.Column<decimal>(type: "TEXT", nullable: false),
                    ItemCategory = table.Column<string>(type: "TEXT", nullable: true),
                    WorkTask = table.Column<string>(type: "TEXT", nullable: true),
                    ItemCode = table.Column<string>(type: "TEXT", nullable: true),
                    ItemDescription = table.Column<string>(type: "TEXT", nullable: true),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    UnitOfMeasure = table.Column<string>(type: "TEXT", nullable: true),
                    PhaseCode = table.Column<string>(type: "TEXT", nullable: true),
                    PhaseDescription = table.Column<string>(type: "TEXT", nullable: true),
                    CostTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    CostTypeDescription = table.Column<string>(type: "TEXT", nullable: true),
                    WarehouseCode = table.Column<string>(type: "TEXT", nullable: true),
                    WarehouseDescription = table.Column<string>(type: "TEXT", nullable: true),
                    UnitPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    UnitCost = table.Column<decimal>(type: "TEXT", nullable: false),
                    BillCustomer = table.Column<bool>(type: "INTEGER", nullable: false),
                    GlDepartment = table.Column<string>(type: "TEXT", nullable: true),
                    NonStock = table.Column<bool>(type: "INTEGER", nullable: false),
                    ScContract = table.Column<string>(type: "TEXT", nullable: true),
                    Taxable = table.Column<bool>(type: "INTEGER", nullable: false),
                    UnitOfMeasureDescription = table.Column<string>(type: "TEXT", nullable: true),
                    Billed = table.Column<bool>(type: "INTEGER", nullable: false),
                    Editable = table.Column<bool>(type: "INTEGER", nullable: false),
                    PricePerFactor = table.Column<decimal>(type: "TEXT", nullable: false),
                    VendorPartNumber = table.Column<string>(type: "TEXT", nullable: true),
                    PrimaryVendor = table.Column<string>(type: "TEXT", nullable: true),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id identifies a row, so the same ItemCode may appear on several lines
                    // of one work order.
                    table.PrimaryKey("PK_Materials", x => x.Id);
                    // This foreign key is optional with NoAction: WarehouseCode may be null, and a
                    // warehouse still in use cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Materials_Warehouses_WarehouseCode",
                        column: x => x.WarehouseCode,
                        principalTable: "Warehouses",
                        principalColumn: "WarehouseCode");
                    // Deleting a work order deletes its material lines.
                    table.ForeignKey(
                        name: "FK_Materials_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Note is keyed by NoteId rather than Id. NoteCategory and NoteRichText are nullable
            // TEXT.
            migrationBuilder.CreateTable(
                name: "Note",
                columns: table => new
                {
                    NoteId = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    NoteCategory = table.Column<string>(type: "TEXT", nullable: true),
                    NoteRichText = table.Column<string>(type: "TEXT", nullable: true),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // NoteId must be supplied by the application, because GUID keys stored as TEXT
                    // are not generated by SQLite.
                    table.PrimaryKey("PK_Note", x => x.NoteId);
                    // Deleting a work order deletes its notes.
                    table.ForeignKey(
                        name: "FK_Note_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // OtherCharge records miscellaneous charges per work order. It keeps phase and
            // cost-type codes together with copied descriptions, and Billed is a non-null flag.
            migrationBuilder.CreateTable(
                name: "OtherCharge",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    Billed = table.Column<bool>(type: "INTEGER", nullable: false),
                    OtherCostItemCode = table.Column<string>(type: "TEXT", nullable: true),
                    PhaseCode = table.Column<string>(type: "TEXT", nullable: true),
                    PhaseDescription = table.Column<string>(type: "TEXT", nullable: true),
                    CostTypeCode = table.Column<string>(type: "TEXT", nullable: true),
                    CostTypeDescription = table.Column<string>(type: "TEXT", nullable: true),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is unique, so a work order may carry the same charge item several
                    // times.
                    table.PrimaryKey("PK_OtherCharge", x => x.Id);
                    // This foreign key is optional with NoAction: a null OtherCostItemCode is
                    // accepted, and a charge item still in use cannot be deleted.
                    table.ForeignKey(
                        name: "FK_OtherCharge_OtherChargeItem_OtherCostItemCode",
                        column: x => x.OtherCostItemCode,
                        principalTable: "OtherChargeItem",
                        principalColumn: "OtherCostItemCode");
                    // Deleting a work order deletes its other charges.
                    table.ForeignKey(
                        name: "FK_OtherCharge_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PurchaseOrder belongs to a work order through a non-null WorkOrderId. VendorCode and
            // Vendor are plain text with no foreign key to Vendor, and POStatus is free text.
            migrationBuilder.CreateTable(
                name: "PurchaseOrder",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    WorkOrderCode = table.Column<string>(type: "TEXT", nullable: true),
                    PurchaseOrderCode = table.Column<string>(type: "TEXT", nullable: true),
                    OrderDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Notes = table.Column<string>(type: "TEXT", nullable: true),
                    VendorCode = table.Column<string>(type: "TEXT", nullable: true),
                    Vendor = table.Column<string>(type: "TEXT", nullable: true),
                    POStatus = table.Column<string>(type: "TEXT", nullable: true),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // PurchaseOrderCode is neither a key nor unique, so only Id distinguishes
                    // orders.
                    table.PrimaryKey("PK_PurchaseOrder", x => x.Id);
                    // Deleting a work order deletes its purchase orders, which in turn cascade to
                    // their PurchaseOrderItem rows, so a single delete can remove rows two levels
                    // down.
                    table.ForeignKey(
                        name: "FK_PurchaseOrder_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // WorkOrderTask attaches a TaskItem to a work order. TaskItemId is non-null, so every
            // row must reference an existing TaskItem. TotalPrice and Quantity are non-null
            // decimals stored as TEXT. The Is…Update flags sit beside IsBilled and
            // IsTaskCompleted.
            migrationBuilder.CreateTable(
                name: "WorkOrderTask",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    WorkOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    CompanyCode = table.Column<string>(type: "TEXT", nullable: true),
                    TaskItemId = table.Column<Guid>(type: "TEXT", nullable: false),
                    SiteEquipmentCode = table.Column<string>(type: "TEXT", nullable: true),
                    SiteEquipmentDescription = table.Column<string>(type: "TEXT", nullable: true),
                    TotalPrice = table.Column<decimal>(type: "TEXT", nullable: false),
                    Quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    ContractNumber = table.Column<string>(type: "TEXT", nullable: true),
                    IsBilled = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsTaskCompleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPriceUpdate = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsTaskCompletedUpdate = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSynced = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // Only Id is unique, so the same TaskItem may be attached to one work order
                    // more than once.
                    table.PrimaryKey("PK_WorkOrderTask", x => x.Id);
                    // This foreign key is required and cascades: deleting a TaskItem removes every
                    // WorkOrderTask using it, on all work orders.
                    table.ForeignKey(
                        name: "FK_WorkOrderTask_TaskItem_TaskItemId",
                        column: x => x.TaskItemId,
                        principalTable: "TaskItem",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a work order also deletes its tasks.
                    table.ForeignKey(
                        name: "FK_WorkOrderTask_WorkOrder_WorkOrderId",
                        column: x => x.WorkOrderId,
                        principalTable: "WorkOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Runs after Technician and Profile exist. The indexes below name the
            // TechnicianCostCenter columns ProfileTechnicianCode and TechnicianCode, so this call
            // must precede them.
            CreateTechnicianCostCenterTable(migrationBuilder);

            // PurchaseOrderItem comes after PurchaseOrder, its principal table. QuantityOrdered
            // and QuantityReceived are non-null decimals, and LastReceiptDate may be null.
            migrationBuilder.CreateTable(
                name: "PurchaseOrderItem",
                columns: table => new
                {
                    ItemCode = table.Column<string>(type: "TEXT", nullable: false),
                    LineNumber = table.Column<string>(type: "TEXT", nullable: false),
                    PurchaseOrderId = table.Column<Guid>(type: "TEXT", nullable: false),
                    ItemDescription = table.Column<string>(type: "TEXT", nullable: true),
                    UnitOfMeasure = table.Column<string>(type: "TEXT", nullable: true),
                    LastReceiptDate = table.Column<DateTime>(type: "TEXT", nullable: true),
                    QuantityOrdered = table.Column<decimal>(type: "TEXT", nullable: false),
                    QuantityReceived = table.Column<decimal>(type: "TEXT", nullable: false),
                    IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsSoftDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    LastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    ServerLastModified = table.Column<DateTime>(type: "TEXT", nullable: true),
                    SyncErrorCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SyncErrorMessage = table.Column<string>(type: "TEXT", nullable: true),
                    IsPendingSend = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsPendingDelete = table.Column<bool>(type: "INTEGER", nullable: false),
                    HasSendError = table.Column<bool>(type: "INTEGER", nullable: false),
                    SendErrorText = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    // LineNumber is TEXT, so within one ItemCode the key orders lines as strings:
                    // "10" sorts before "9". The same item and line number may appear once per
                    // purchase order.
                    table.PrimaryKey("PK_PurchaseOrderItem", x => new { x.ItemCode, x.LineNumber, x.PurchaseOrderId });
                    // Deleting a purchase order deletes its items. PurchaseOrderId is last in the
                    // key, so it gets its own index below.
                    table.ForeignKey(
                        name: "FK_PurchaseOrderItem_PurchaseOrder_PurchaseOrderId",
                        column: x => x.PurchaseOrderId,
                        principalTable: "PurchaseOrder",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Indexes are created only after all tables exist, one per foreign-key column that is
            // not already the leading column of a key. Assignment's key leads with Id, so
            // TechnicianCode needs this index for technician lookups and for the cascade from
            // Technician.
            migrationBuilder.CreateIndex(
                name: "IX_Assignment_TechnicianCode",
                table: "Assignment",
                column: "TechnicianCode");

            // WorkOrderId is not in Assignment's key, so this index serves per-work-order queries
            // and the cascade delete from WorkOrder.
            migrationBuilder.CreateIndex(
                name: "IX_Assignment_WorkOrderId",
                table: "Assignment",
                column: "WorkOrderId");

            // CustomerCode is the second key column of CustomerCostCenter, so the key index cannot
            // be searched by it alone.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerCostCenter_CustomerCode",
                table: "CustomerCostCenter",
                column: "CustomerCode");

            // CustomItem's key leads with UserDefinedNumber, which covers the template foreign
            // key; WorkOrderId, second in the key, needs this index.
            migrationBuilder.CreateIndex(
                name: "IX_CustomItem_WorkOrderId",
                table: "CustomItem",
                column: "WorkOrderId");

            // Speeds listing and cascade-deleting the documents of one work order.
            migrationBuilder.CreateIndex(
                name: "IX_Document_WorkOrderId",
                table: "Document",
                column: "WorkOrderId");

            // CompanyEquipmentItemCode is nullable. Rows holding null are indexed too, but the
            // foreign key does not check them.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_CompanyEquipmentItemCode",
                table: "Labors",
                column: "CompanyEquipmentItemCode");

            // SQLite uses this index when deleting a Technician, to find the Labors rows that make
            // the NoAction check fail.
            migrationBuilder.CreateIndex(
                name: "IX_Labors_TechnicianCode",
                table: "Labors",
                column: "TechnicianCode");

            // Lets the NoAction check on deleting a Warehouses row find referencing Materials
            // without a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_Materials_WarehouseCode",
                table: "Materials",
                column: "WarehouseCode");

            // Supports the cascade from WorkOrder and per-work-order material queries.
            migrationBuilder.CreateIndex(
                name: "IX_Materials_WorkOrderId",
                table: "Materials",
                column: "WorkOrderId");

            // Supports the cascade from WorkOrder to its notes.
            migrationBuilder.CreateIndex(
                name: "IX_Note_WorkOrderId",
                table: "Note",
                column: "WorkOrderId");

            // Used when deleting an OtherChargeItem, to find the charges that block it.
            migrationBuilder.CreateIndex(
                name: "IX_OtherCharge_OtherCostItemCode",
                table: "OtherCharge",
                column: "OtherCostItemCode");

            // Supports the cascade from WorkOrder to its other charges.
            migrationBuilder.CreateIndex(
                name: "IX_OtherCharge_WorkOrderId",
                table: "OtherCharge",
                column: "WorkOrderId");

            // Serves the first step of the two-level cascade from WorkOrder through PurchaseOrder
            // to PurchaseOrderItem.
            migrationBuilder.CreateIndex(
                name: "IX_PurchaseOrder_WorkOrderId",
                table: "PurchaseOrder",
                column: "WorkOrderId");

            // PurchaseOrderId is the third key column of PurchaseOrderItem, so the key index
            // cannot serve it; this index serves the second cascade step.
            migrationBuilder.CreateIndex(
                name: "IX_PurchaseOrderItem_PurchaseOrderId",
                table: "PurchaseOrderItem",
                column: "PurchaseOrderId");

            // Non-unique, so several ServiceContract rows may point at the same SiteEquipmentId.
            migrationBuilder.CreateIndex(
                name: "IX_ServiceContract_SiteEquipmentId",
                table: "ServiceContract",
                column: "SiteEquipmentId");

            // Used to find detail rows when a Signature is deleted, and to list one signature's
            // details.
            migrationBuilder.CreateIndex(
                name: "IX_SignatureDetail_SignatureId",
                table: "SignatureDetail",
                column: "SignatureId");

            // Does the same job for notes attached to a signature.
            migrationBuilder.CreateIndex(
                name: "IX_SignatureNote_SignatureId",
                table: "SignatureNote",
                column: "SignatureId");

            // Used for the NoAction check when a Site is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_SiteEquipment_SiteCode",
                table: "SiteEquipment",
                column: "SiteCode");

            // Used for the NoAction check when a SiteEquipmentType is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_SiteEquipment_SystemType",
                table: "SiteEquipment",
                column: "SystemType");

            // Names a column of the table created by CreateTechnicianCostCenterTable; the index
            // creation fails if that table lacks ProfileTechnicianCode.
            migrationBuilder.CreateIndex(
                name: "IX_TechnicianCostCenter_ProfileTechnicianCode",
                table: "TechnicianCostCenter",
                column: "ProfileTechnicianCode");

            // Also targets the helper-created table; TechnicianCostCenter must carry a
            // TechnicianCode column for this index to be created.
            migrationBuilder.CreateIndex(
                name: "IX_TechnicianCostCenter_TechnicianCode",
                table: "TechnicianCostCenter",
                column: "TechnicianCode");

            // VendorCode is the second key column of VendorCostCenter, so it needs its own index
            // for the cascade from Vendor.
            migrationBuilder.CreateIndex(
                name: "IX_VendorCostCenter_VendorCode",
                table: "VendorCostCenter",
                column: "VendorCode");

            // The WorkOrder indexes name columns from CreateWorkOrderTable; each index fails if
            // its column is missing from that table.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_CustomerCode",
                table: "WorkOrder",
                column: "CustomerCode");

            // Speeds searching work orders by job code.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_JobCode",
                table: "WorkOrder",
                column: "JobCode");

            // Uses the same column order as Phase's key. A query filtering on PhaseCode alone can
            // use this index, but one filtering on JobCode alone cannot.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_PhaseCode_CostTypeCode_JobCode",
                table: "WorkOrder",
                columns: new[] { "PhaseCode", "CostTypeCode", "JobCode" });

            // Uses the same column order as SiteServiceContract's key, so WorkOrder rows can be
            // matched to a contract by both values.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_ServiceContractCode_ServiceContractSiteCode",
                table: "WorkOrder",
                columns: new[] { "ServiceContractCode", "ServiceContractSiteCode" });

            // Speeds searching work orders by site code.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_SiteCode",
                table: "WorkOrder",
                column: "SiteCode");

            // Speeds searching work orders by their one-character status code.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrder_StatusCode",
                table: "WorkOrder",
                column: "StatusCode");

            // Used when a TaskItem is deleted, to find the WorkOrderTask rows the cascade removes.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrderTask_TaskItemId",
                table: "WorkOrderTask",
                column: "TaskItemId");

            // Supports the cascade from WorkOrder to its tasks. This is the last step of Up.
            migrationBuilder.CreateIndex(
                name: "IX_WorkOrderTask_WorkOrderId",
                table: "WorkOrderTask",
                column: "WorkOrderId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops tables that reference others before the tables they reference. In SQLite,
            // DROP TABLE first deletes all rows, and with foreign keys enforced that implicit
            // delete would fail while referencing rows still exist. Indexes disappear with their
            // tables, so no DropIndex calls are needed.
            migrationBuilder.DropTable(
                name: "Assignment");

            // BillingCode and BillingHeader neither reference nor are referenced by any table, so
            // their place in the drop order is free.
            migrationBuilder.DropTable(
                name: "BillingCode");

            migrationBuilder.DropTable(
                name: "BillingHeader");

            // Dropped before Customer, which comes near the end.
            migrationBuilder.DropTable(
                name: "CustomerCostCenter");

            // CustomItem references both CustomItemTemplate and WorkOrder, so it goes before
            // either of them.
            migrationBuilder.DropTable(
                name: "CustomItem");

            // Must precede CustomItemTemplate, its principal table.
            migrationBuilder.DropTable(
                name: "CustomItemOption");

            // Dropped before WorkOrder, which it references.
            migrationBuilder.DropTable(
                name: "Document");

            // Enterprise, FormTemplates and MaterialMarkup stand alone, so they can be dropped at
            // any point.
            migrationBuilder.DropTable(
                name: "Enterprise");

            migrationBuilder.DropTable(
                name: "FormTemplates");

            // Labors references CompanyEquipmentItem and Technician, both of which are dropped
            // later.
            migrationBuilder.DropTable(
                name: "Labors");

            migrationBuilder.DropTable(
                name: "MaterialMarkup");

            // Materials references Warehouses and WorkOrder, so it goes before both.
            migrationBuilder.DropTable(
                name: "Materials");

            migrationBuilder.DropTable(
                name: "Note");

            // Must go before OtherChargeItem, its principal table.
            migrationBuilder.DropTable(
                name: "OtherCharge");

            migrationBuilder.DropTable(
                name: "Payments");

            // Removes the table created by CreatePayPeriodTable.
            migrationBuilder.DropTable(
                name: "PayPeriod");

            migrationBuilder.DropTable(
                name: "PayType");

            migrationBuilder.DropTable(
                name: "PreTimeCards");

            // Must go before PurchaseOrder, its principal table.
            migrationBuilder.DropTable(
                name: "PurchaseOrderItem");

            // Goes before SiteEquipment, the table whose id ServiceContract holds and indexes.
            migrationBuilder.DropTable(
                name: "ServiceContract");

            // SignatureDetail and SignatureNote must go before Signature, because their NoAction
            // foreign keys would otherwise block dropping Signature.
            migrationBuilder.DropTable(
                name: "SignatureDetail");

            migrationBuilder.DropTable(
                name: "SignatureNote");

            // SiteContacts and SiteEquipmentMake have no foreign keys, so their position is free.
            migrationBuilder.DropTable(
                name: "SiteContacts");

            migrationBuilder.DropTable(
                name: "SiteEquipmentMake");

            migrationBuilder.DropTable(
                name: "SyncInfo");

            // TechnicianCostCenter is dropped while Profile and Technician still exist; it is the
            // helper-created table whose columns those two indexes named.
            migrationBuilder.DropTable(
                name: "TechnicianCostCenter");

            // Must go before Vendor, its principal table.
            migrationBuilder.DropTable(
                name: "VendorCostCenter");

            // Version and WarehouseItems are independent tables.
            migrationBuilder.DropTable(
                name: "Version");

            migrationBuilder.DropTable(
                name: "WarehouseItems");

            // WorkOrderTask references TaskItem and WorkOrder, both dropped later.
            migrationBuilder.DropTable(
                name: "WorkOrderTask");

            migrationBuilder.DropTable(
                name: "WorkOrderType");

            // Safe only now, after CustomItem and CustomItemOption are gone.
            migrationBuilder.DropTable(
                name: "CustomItemTemplate");

            // Follows Labors, its only dependent.
            migrationBuilder.DropTable(
                name: "CompanyEquipmentItem");

            // Follows OtherCharge, its only dependent.
            migrationBuilder.DropTable(
                name: "OtherChargeItem");

            // Follows PurchaseOrderItem, and comes before WorkOrder, which it references.
            migrationBuilder.DropTable(
                name: "PurchaseOrder");

            // Follows ServiceContract, and comes before SiteEquipmentType and Site, which it
            // references.
            migrationBuilder.DropTable(
                name: "SiteEquipment");

            // Follows SiteEquipment, its only dependent.
            migrationBuilder.DropTable(
                name: "SiteEquipmentType");

            // Follows SignatureDetail and SignatureNote.
            migrationBuilder.DropTable(
                name: "Signature");

            // Profile must go before Technician, which it references and cascades from.
            migrationBuilder.DropTable(
                name: "Profile");

            // Follows VendorCostCenter.
            migrationBuilder.DropTable(
                name: "Vendor");

            // Follows Materials, its only dependent.
            migrationBuilder.DropTable(
                name: "Warehouses");

            // Follows WorkOrderTask, its only dependent.
            migrationBuilder.DropTable(
                name: "TaskItem");

            // WorkOrder goes only after Assignment, CustomItem, Document, Materials, Note,
            // OtherCharge, PurchaseOrder and WorkOrderTask, all of which reference it.
            migrationBuilder.DropTable(
                name: "WorkOrder");

            // Technician follows Assignment, Labors, Profile and TechnicianCostCenter.
            migrationBuilder.DropTable(
                name: "Technician");

            // Customer follows WorkOrder and CustomerCostCenter.
            migrationBuilder.DropTable(
                name: "Customer");

            // Job, Phase, SiteServiceContract, Site and Status are the tables whose key columns
            // the WorkOrder indexes named, so they come last.
            migrationBuilder.DropTable(
                name: "Job");

            migrationBuilder.DropTable(
                name: "Phase");

            migrationBuilder.DropTable(
                name: "SiteServiceContract");

            // Site follows SiteEquipment, its only foreign-key dependent.
            migrationBuilder.DropTable(
                name: "Site");

            // Status is dropped last, leaving none of the tables Up created.
            migrationBuilder.DropTable(
                name: "Status");
        }
    }
}
