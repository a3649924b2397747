/*
 * Declares, through the EF Core ModelBuilder API, the complete entity model of DatabaseContext:
 * every entity's properties, keys, indexes and table, followed by a second set of blocks that
 * reopen entities by name to attach their foreign keys and delete rules. EF Core compares this
 * model with the one DatabaseContext builds when a new migration is added, and the difference
 * becomes that migration, so an edit here changes what the next migration contains. Entities are
 * named by full type-name strings rather than CLR types. WorkOrder is the hub: eight tables
 * reference it through a required WorkOrderId and are deleted with it.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using IxroTra.Mobile.Database;
using IxroTra.Models;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    partial class DatabaseContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // An informational annotation naming the EF Core build the model was written against;
            // it produces no column, key or table.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            // Assignment rows are keyed by the pair (Id, TechnicianCode), so the same Id may recur
            // for different technicians: (X, T1) and (X, T2) are both valid, while a second (X,
            // T1) is rejected.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Id is only part of a composite key, so it carries no ValueGeneratedOnAdd and
                    // whoever inserts an assignment must set it.
                    b.Property<Guid>("Id");

                    // TechnicianCode is both a key column, hence never null, and the foreign key
                    // to Technician declared further down, where deleting a technician cascades to
                    // its assignments.
                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDone");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    // Nullable CLR types such as DateTime? become nullable columns, while bool,
                    // int and double properties become NOT NULL; the same block of sync columns,
                    // from HasSendError to SyncErrorMessage, repeats on many entities below under
                    // these rules.
                    b.Property<DateTime?>("LastModified");

                    b.Property<double>("ProjectedHours");

                    b.Property<bool>("SaveRecord");

                    b.Property<bool>("ScheduleTimeEmpty");

                    // ScheduledDateTime is a non-nullable DateTimeOffset, so every row stores a
                    // value; the model keeps a separate ScheduleTimeEmpty boolean column beside
                    // it.
                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id", "TechnicianCode");

                    // The key leads with Id, which cannot serve lookups by TechnicianCode alone,
                    // so this index backs the Technician foreign key.
                    b.HasIndex("TechnicianCode");

                    // Index backing the required foreign key to WorkOrder.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            // BackendVersion holds a single string key column and is stored in a table named
            // Version, which ToTable sets apart from the entity name.
            modelBuilder.Entity("IxroTra.Models.BackendVersion", b =>
                {
                    b.Property<string>("Version")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Version");

                    b.ToTable("Version");
                });

            // BillingCode is keyed by RateCode alone. No relationship in this model points at it;
            // Labor's LaborBillingCode is configured only as a plain string column.
            modelBuilder.Entity("IxroTra.Models.BillingCode", b =>
                {
                    b.Property<string>("RateCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("RateDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("RateCode");

                    b.ToTable("BillingCode");
                });

            // CompanyEquipmentItem is keyed by its code and is the optional principal of
            // Labor.CompanyEquipmentItemCode in the relationship blocks below.
            modelBuilder.Entity("IxroTra.Models.CompanyEquipmentItem", b =>
                {
                    b.Property<string>("CompanyEquipmentItemCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("Description");

                    b.Property<bool>("IsLookup");

                    b.HasKey("CompanyEquipmentItemCode");

                    b.ToTable("CompanyEquipmentItem");
                });

            // CustomItem stores one row per template number per work order: the key
            // (UserDefinedNumber, WorkOrderId) allows U1 on work orders A and B, but a second U1
            // on A is rejected. Both key columns are also required foreign keys with cascade
            // delete.
            modelBuilder.Entity("IxroTra.Models.CustomItem", b =>
                {
                    b.Property<string>("UserDefinedNumber");

                    b.Property<Guid>("WorkOrderId");

                    b.Property<string>("AlphaDescription");

                    b.Property<string>("AlphaValue");

                    b.Property<decimal>("AmountValue");

                    b.Property<string>("CompanyCode");

                    b.Property<DateTime?>("DateValue");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("UserDefinedNumber", "WorkOrderId");

                    // Only WorkOrderId gets an index: UserDefinedNumber already leads the primary
                    // key, which covers lookups for the CustomItemTemplate foreign key.
                    b.HasIndex("WorkOrderId");

                    b.ToTable("CustomItem");
                });

            // CustomItemOption rows are keyed by (UserDefinedNumber, FieldValue), so a FieldValue
            // may appear once per template and must not be null; the leading UserDefinedNumber is
            // also the foreign key to CustomItemTemplate, so no extra index is declared.
            modelBuilder.Entity("IxroTra.Models.CustomItemOption", b =>
                {
                    b.Property<string>("UserDefinedNumber");

                    b.Property<string>("FieldValue");

                    b.Property<string>("FieldDescription");

                    b.HasKey("UserDefinedNumber", "FieldValue");

                    b.ToTable("CustomItemOption");
                });

            // CustomItemTemplate is keyed by UserDefinedNumber and is the principal for CustomItem
            // and CustomItemOption, both of which are deleted with it.
            modelBuilder.Entity("IxroTra.Models.CustomItemTemplate", b =>
                {
                    b.Property<string>("UserDefinedNumber")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("DisplayMask");

                    // Id is an ordinary Guid column here, with no key, index or uniqueness rule,
                    // so two templates may hold the same value.
                    b.Property<Guid>("Id");

                    b.Property<bool>("IsDeleted");

                    b.Property<string>("Prompt");

                    b.Property<string>("SequenceNumber");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("Type");

                    b.Property<bool>("Validation");

                    b.HasKey("UserDefinedNumber");

                    b.ToTable("CustomItemTemplate");
                });

            // Customer is keyed by CustomerCode and is principal to CustomerCostCenter, which is
            // deleted with it, and to WorkOrder.CustomerCode, which is optional and does not
            // cascade.
            modelBuilder.Entity("IxroTra.Models.Customer", b =>
                {
                    b.Property<string>("CustomerCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<bool>("AllCostCenterFlag");

                    b.Property<string>("City");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CustomerEmail");

                    b.Property<string>("CustomerName");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsActive");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Phone");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("State");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("CustomerCode");

                    b.ToTable("Customer");
                });

            // CustomerCostCenter lists cost-center codes per customer; the composite key allows
            // each code once per customer, and the index on the trailing CustomerCode backs its
            // cascading foreign key to Customer.
            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    b.HasKey("CostCenterCode", "CustomerCode");

                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            // Document has a Guid key marked generated on add, so EF supplies a new Guid when none
            // has been set at insert; WorkOrderId is a required foreign key with cascade delete.
            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    // CreationDateTime is a non-nullable DateTime, unlike the nullable
                    // LastModified pair, so every document row carries one.
                    b.Property<DateTime>("CreationDateTime");

                    b.Property<string>("Description");

                    b.Property<string>("Filename");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDownloaded");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Document");
                });

            // Enterprise is the only entity with a single int key; marked generated on add, its
            // value is assigned by the database at insert rather than by the caller.
            modelBuilder.Entity("IxroTra.Models.Enterprise", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Name");

                    b.Property<string>("Region");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("Id");

                    b.ToTable("Enterprise");
                });

            // Item maps to the WarehouseItems table and is keyed by (ItemCode, WarehouseCode), so
            // the same item code may exist once per warehouse; WarehouseCode is a required foreign
            // key, and deleting the warehouse removes its items.
            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    b.Property<string>("ItemCode");

                    b.Property<string>("WarehouseCode");

                    b.Property<string>("AlternateItemCode");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ItemCategory");

                    b.Property<string>("ItemDescription");

                    b.Property<string>("PrimaryVendor");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<string>("VendorPartNumber");

                    b.HasKey("ItemCode", "WarehouseCode");

                    // WarehouseCode trails in the key, so it needs its own index for the Warehouse
                    // foreign key.
                    b.HasIndex("WarehouseCode");

                    b.ToTable("WarehouseItems");
                });

            // Job is keyed by JobCode and is the optional principal of WorkOrder.JobCode; its
            // SiteCode is a plain column with no relationship configured.
            modelBuilder.Entity("IxroTra.Models.Job", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("JobDescription");

                    // Coordinates on Job are decimal, whereas Labor stores its Latitude and
                    // Longitude as double.
                    b.Property<decimal>("Latitude");

                    b.Property<decimal>("Longitude");

                    b.Property<string>("PhaseMask");

                    b.Property<string>("SiteCode");

                    b.Property<string>("State");

                    b.Property<decimal>("WageRateLevel");

                    b.Property<string>("WorkCompCode");

                    b.Property<string>("WorkCountyTaxCode");

                    b.Property<string>("WorkLocalTaxCode");

                    b.Property<string>("WorkStateTaxCode");

                    b.Property<string>("ZipCode");

                    b.HasKey("JobCode");

                    b.ToTable("Job");
                });

            // Labor has a generated Guid key and exactly two relationships, both optional:
            // CompanyEquipmentItemCode and TechnicianCode. Other code-like columns such as
            // JobCode, PayType and WorkOrderId are stored values only, with no foreign key or
            // index.
            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<double>("Accuracy");

                    b.Property<string>("BillCustomer");

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<decimal>("CompanyEquipmentHours");

                    b.Property<string>("CompanyEquipmentItemCode");

                    b.Property<string>("CostTypeCode");

                    // DateTimeIn and DateTimeOut are nullable, so an entry may lack either time;
                    // TimeInEmpty and TimeOutEmpty are separate non-nullable flags.
                    b.Property<DateTime?>("DateTimeIn");

                    b.Property<DateTime?>("DateTimeOut");

                    b.Property<string>("GeoLocationErrorMessage");

                    b.Property<bool>("HasSendError");

                    b.Property<double>("Hours");

                    b.Property<double>("HoursBilled");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsJob");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<bool>("IsTimekeeping");

                    b.Property<string>("JobCode");

                    b.Property<string>("JobSite");

                    b.Property<string>("LaborBillingCode");

                    b.Property<DateTime?>("LastModified");

                    b.Property<double>("Latitude");

                    b.Property<double>("Longitude");

                    b.Property<string>("PayType");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<string>("PhaseMask");

                    b.Property<string>("PriceType");

                    b.Property<bool>("ReadOnly");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("TimeInEmpty");

                    b.Property<bool>("TimeOutEmpty");

                    b.Property<bool>("UpdatedCompanyEquipment");

                    b.Property<bool>("UpdatedLabor");

                    b.Property<bool>("UpdatedToPayroll");

                    b.Property<DateTime?>("WorkDate");

                    b.Property<string>("WorkOrderCode");

                    // WorkOrderId on Labor is a required Guid column but not a foreign key, so the
                    // database does not remove labor rows when a work order is deleted.
                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    // Indexes backing the two optional foreign keys; the string key columns stay
                    // nullable, which is what makes these relationships optional.
                    b.HasIndex("CompanyEquipmentItemCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("Labors");
                });

            // Material has a generated Guid key, a required cascading WorkOrderId and an optional
            // WarehouseCode foreign key; its monetary and quantity fields are decimal and
            // non-nullable.
            modelBuilder.Entity("IxroTra.Models.Material", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("BillCustomer");

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<bool>("Editable");

                    b.Property<decimal>("Extension");

                    b.Property<string>("GlDepartment");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<string>("ItemCategory");

                    b.Property<string>("ItemCode");

                    b.Property<string>("ItemDescription");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("NonStock");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<decimal>("PricePerFactor");

                    b.Property<string>("PrimaryVendor");

                    b.Property<decimal>("Quantity");

                    b.Property<string>("ScContract");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("TaskComplete");

                    b.Property<bool>("Taxable");

                    b.Property<decimal>("UnitCost");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<string>("UnitOfMeasureDescription");

                    b.Property<decimal>("UnitPrice");

                    b.Property<string>("VendorPartNumber");

                    b.Property<string>("WarehouseCode");

                    b.Property<Guid>("WorkOrderId");

                    b.Property<string>("WorkTask");

                    b.HasKey("Id");

                    // Index for the optional Warehouse foreign key; the next index serves the
                    // required WorkOrder one.
                    b.HasIndex("WarehouseCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Materials");
                });

            // Note is keyed by NoteId rather than Id; the key is generated on add, and WorkOrderId
            // is a required foreign key with cascade delete.
            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    b.Property<Guid>("NoteId")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("NoteCategory");

                    b.Property<string>("NoteRichText");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("NoteId");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Note");
                });

            // OtherCharge references OtherChargeItem through the optional OtherCostItemCode and
            // WorkOrder through the required, cascading WorkOrderId; both columns are indexed
            // below.
            modelBuilder.Entity("IxroTra.Models.OtherCharge", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Billed");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CostTypeCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("OtherCostItemCode");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PhaseDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("OtherCostItemCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("OtherCharge");
                });

            // OtherChargeItem is keyed by OtherCostItemCode, the same column name the dependent
            // OtherCharge uses for its foreign key.
            modelBuilder.Entity("IxroTra.Models.OtherChargeItem", b =>
                {
                    b.Property<string>("OtherCostItemCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("Description");

                    b.Property<bool>("IsLookup");

                    b.HasKey("OtherCostItemCode");

                    b.ToTable("OtherChargeItem");
                });

            // PayPeriod has no surrogate key: it is identified by its start and end instants
            // together, so two periods sharing a start but with different ends are distinct rows,
            // and both values must be set before insert.
            modelBuilder.Entity("IxroTra.Models.PayPeriod", b =>
                {
                    b.Property<DateTime>("StartPayPeriodDateTime");

                    b.Property<DateTime>("EndPayPeriodDateTime");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("StartPayPeriodDateTime", "EndPayPeriodDateTime");

                    b.ToTable("PayPeriod");
                });

            // PayType is keyed by PayTypeCode; the PayType strings on Labor and PreTimeCard are
            // plain columns, not foreign keys to it.
            modelBuilder.Entity("IxroTra.Models.PayType", b =>
                {
                    b.Property<string>("PayTypeCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("NonWoTimeSelectable");

                    b.Property<string>("PayTypeDescription");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<bool>("WoTimeSelectable");

                    b.HasKey("PayTypeCode");

                    b.ToTable("PayType");
                });

            // Phase is identified by three strings together: cost type, phase and job code, none
            // of which may be null as key parts.
            modelBuilder.Entity("IxroTra.Models.Phase", b =>
                {
                    b.Property<string>("CostTypeCode");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("JobCode");

                    b.Property<string>("CostTypeDescription");

                    b.Property<string>("Description");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsLookup");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("Status");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<decimal>("WageRateLevel");

                    // This column order, (CostTypeCode, PhaseCode, JobCode), is the order in which
                    // WorkOrder's composite foreign key lists its columns, so the two must stay
                    // aligned.
                    b.HasKey("CostTypeCode", "PhaseCode", "JobCode");

                    // The alternate key declares a unique constraint over the same three columns
                    // in another order; a relationship listing its foreign-key columns as
                    // (CostTypeCode, JobCode, PhaseCode) would bind to it instead of the primary
                    // key.
                    b.HasAlternateKey("CostTypeCode", "JobCode", "PhaseCode");

                    b.ToTable("Phase");
                });

            // PreTimeCard is keyed by the string SystemId, maps to table PreTimeCards and has no
            // relationships configured.
            modelBuilder.Entity("IxroTra.Models.PreTimeCard", b =>
                {
                    b.Property<string>("SystemId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<decimal>("Hours");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<string>("JobCode");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Memo");

                    b.Property<string>("PayType");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<DateTime?>("WorkDate");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("SystemId");

                    b.ToTable("PreTimeCards");
                });

            // Profile uses TechnicianCode as both its key and its foreign key, so at most one
            // profile exists per technician; the key is not marked generated because its value
            // comes from the referenced technician.
            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    b.Property<string>("TechnicianCode");

                    b.Property<string>("Authorities");

                    b.Property<string>("DefaultCompanyCode");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SalesForceId");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Profile");
                });

            // PurchaseOrder has a generated Guid key and a required WorkOrderId that cascades; it
            // is principal to PurchaseOrderItem through the Items collection.
            modelBuilder.Entity("IxroTra.Models.PurchaseOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Notes");

                    b.Property<DateTime?>("OrderDate");

                    b.Property<string>("POStatus");

                    b.Property<string>("PurchaseOrderCode");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // Vendor and VendorCode are plain strings; no foreign key ties VendorCode to
                    // the Vendor entity.
                    b.Property<string>("Vendor");

                    b.Property<string>("VendorCode");

                    b.Property<string>("WorkOrderCode");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("PurchaseOrder");
                });

            // PurchaseOrderItem is keyed by (ItemCode, LineNumber, PurchaseOrderId): an item code
            // may repeat on one order under different line numbers, and no key part may be null.
            modelBuilder.Entity("IxroTra.Models.PurchaseOrderItem", b =>
                {
                    b.Property<string>("ItemCode");

                    b.Property<string>("LineNumber");

                    b.Property<Guid>("PurchaseOrderId");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<string>("ItemDescription");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTime?>("LastReceiptDate");

                    b.Property<decimal>("QuantityOrdered");

                    b.Property<decimal>("QuantityReceived");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("UnitOfMeasure");

                    b.HasKey("ItemCode", "LineNumber", "PurchaseOrderId");

                    // PurchaseOrderId comes last in the key, so this index serves the cascading
                    // foreign key to PurchaseOrder.
                    b.HasIndex("PurchaseOrderId");

                    b.ToTable("PurchaseOrderItem");
                });

            // ServiceContract rows are keyed by (ServiceContractCode, SiteEquipmentId), letting
            // one contract code cover several pieces of site equipment; deleting a SiteEquipment
            // row removes its contracts.
            modelBuilder.Entity("IxroTra.Models.ServiceContract", b =>
                {
                    b.Property<string>("ServiceContractCode");

                    b.Property<Guid>("SiteEquipmentId");

                    b.Property<DateTime?>("BeginDate");

                    b.Property<string>("ContractTypeDescription");

                    b.Property<DateTime?>("EndDate");

                    b.Property<string>("ServiceContractDescription");

                    b.HasKey("ServiceContractCode", "SiteEquipmentId");

                    // SiteEquipmentId trails the key, so it gets its own index for the foreign
                    // key.
                    b.HasIndex("SiteEquipmentId");

                    b.ToTable("ServiceContract");
                });

            // Signature has a generated Guid key and a WorkOrderId column with no foreign key; it
            // is principal to SignatureDetail and SignatureNote through optional, non-cascading
            // relationships.
            modelBuilder.Entity("IxroTra.Models.Signature", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Base64Signature");

                    b.Property<string>("CustomerEmails");

                    b.Property<string>("CustomerName");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("PricingVisibility");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<bool>("ShowPONotes");

                    b.Property<DateTime>("SignatureDateTime");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<double>("TaxAmount");

                    b.Property<Guid>("WorkOrderId");

                    b.Property<string>("WorkSummary");

                    b.HasKey("Id");

                    b.ToTable("Signature");
                });

            // SignatureDetail uses LocalId as its generated key and keeps ServerId as a separate
            // non-nullable Guid with no uniqueness rule.
            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    b.Property<Guid>("LocalId")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Amount");

                    b.Property<DateTime?>("Date");

                    b.Property<string>("Description");

                    b.Property<DateTime?>("EndTime");

                    b.Property<string>("Equipment");

                    b.Property<double>("Quantity");

                    b.Property<Guid>("ServerId");

                    // SignatureId is Guid?, which makes the link to Signature optional, so a
                    // detail row may exist without a signature.
                    b.Property<Guid?>("SignatureId");

                    b.Property<DateTime?>("StartTime");

                    b.Property<string>("Task");

                    b.Property<string>("Type");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<double>("UnitPrice");

                    b.HasKey("LocalId");

                    // Index for the optional Signature foreign key.
                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureDetail");
                });

            // SignatureNote follows the same pattern as SignatureDetail: a generated LocalId key
            // and an optional SignatureId link.
            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    b.Property<Guid>("LocalId")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("NoteCategory");

                    b.Property<string>("NoteRichText");

                    b.Property<Guid?>("SignatureId");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureNote");
                });

            // Site is keyed by SiteCode and is optional principal for SiteEquipment and WorkOrder;
            // its CustomerCode is plain, with no relationship to Customer.
            modelBuilder.Entity("IxroTra.Models.Site", b =>
                {
                    b.Property<string>("SiteCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("AlertNote");

                    b.Property<string>("City");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("CustomerCode");

                    b.Property<bool>("DisplaySiteAlertNote");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<decimal>("Latitude");

                    b.Property<decimal>("Longitude");

                    b.Property<string>("Phone");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("SiteName");

                    b.Property<string>("State");

                    b.Property<string>("Status");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("ZipCode");

                    b.HasKey("SiteCode");

                    b.ToTable("Site");
                });

            // SiteContacts is keyed by (SiteCode, ContactId) with no relationship to Site, so a
            // contact row can name a site code absent from Site; ContactId is an int part of the
            // composite key and is not generated.
            modelBuilder.Entity("IxroTra.Models.SiteContacts", b =>
                {
                    b.Property<string>("SiteCode");

                    b.Property<int>("ContactId");

                    b.Property<string>("ContactName");

                    b.Property<string>("Email");

                    b.Property<int>("PhoneId");

                    b.Property<string>("PhoneNumber");

                    b.Property<bool>("PrimaryContact");

                    b.Property<string>("Status");

                    b.HasKey("SiteCode", "ContactId");

                    b.ToTable("SiteContacts");
                });

            // SiteEquipment has a generated Guid key, optional links to Site and
            // SiteEquipmentType, and owns ServiceContract rows, which are deleted with it.
            modelBuilder.Entity("IxroTra.Models.SiteEquipment", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ContractComment");

                    b.Property<string>("Description");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Location");

                    b.Property<string>("Make");

                    b.Property<string>("Model");

                    b.Property<string>("SendErrorText");

                    b.Property<string>("Serial");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("SiteCode");

                    b.Property<string>("SiteEquipmentCode");

                    b.Property<string>("StatusFlag");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("SystemType");

                    b.Property<int>("YearInstalled");

                    b.HasKey("Id");

                    // Indexes for the two optional foreign keys SiteCode and SystemType.
                    b.HasIndex("SiteCode");

                    b.HasIndex("SystemType");

                    b.ToTable("SiteEquipment");
                });

            // SiteEquipmentType is keyed by SystemType, the column SiteEquipment uses to reference
            // it.
            modelBuilder.Entity("IxroTra.Models.SiteEquipmentType", b =>
                {
                    b.Property<string>("SystemType")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("SiteEquipmentDescription");

                    b.HasKey("SystemType");

                    b.ToTable("SiteEquipmentType");
                });

            // SiteServiceContract is keyed by (ServiceContractCode, ServiceContractSiteCode);
            // WorkOrder references it through a two-column foreign key in that same order.
            modelBuilder.Entity("IxroTra.Models.SiteServiceContract", b =>
                {
                    b.Property<string>("ServiceContractCode");

                    b.Property<string>("ServiceContractSiteCode");

                    b.Property<DateTime?>("BeginDate");

                    b.Property<string>("ContractTypeDescription");

                    b.Property<DateTime?>("EndDate");

                    b.Property<string>("ServiceContractDescription");

                    b.HasKey("ServiceContractCode", "ServiceContractSiteCode");

                    b.ToTable("SiteServiceContract");
                });

            // Status is keyed by a single char; WorkOrder.StatusCode is the matching char?, so a
            // work order may have no status.
            modelBuilder.Entity("IxroTra.Models.Status", b =>
                {
                    b.Property<char>("StatusCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsLookup");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("Selectable");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("StatusCodeDescription");

                    b.Property<string>("StatusFlag");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("StatusCode");

                    b.ToTable("Status");
                });

            // SyncInfo is keyed by the string SyncKey and has no relationships; LastSyncDate is a
            // nullable DateTimeOffset and UserId is a plain Guid.
            modelBuilder.Entity("IxroTra.Models.SyncInfo", b =>
                {
                    b.Property<string>("SyncKey")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<DateTimeOffset?>("LastSyncDate");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("UserId");

                    b.HasKey("SyncKey");

                    b.ToTable("SyncInfo");
                });

            // TaskItem has a generated Guid key and is principal to WorkOrderTask; deleting a task
            // item cascades to every WorkOrderTask that uses it.
            modelBuilder.Entity("IxroTra.Models.TaskItem", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsFlatRate");

                    b.Property<bool>("IsLookup");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TaskCode");

                    b.Property<string>("TaskDescription");

                    b.Property<string>("TaskNotes");

                    b.Property<decimal>("TaskPrice");

                    b.HasKey("Id");

                    b.ToTable("TaskItem");
                });

            // Technician is the base of a discriminator-based hierarchy with TechnicianDetail; its
            // rows are principals for Assignment, which cascades, and Labor, which is optional.
            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    // Discriminator is a required string column; EF writes it on insert and reads
                    // it to decide whether a row materializes as Technician or TechnicianDetail.
                    b.Property<string>("Discriminator")
                        .IsRequired();

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("Phone");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TechnicianName");

                    b.Property<string>("TechnicianStatus");

                    b.HasKey("TechnicianCode");

                    b.ToTable("Technician");

                    // Rows whose Discriminator is Technician load as the base type;
                    // TechnicianDetail sets its own value further down.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            // TechnicianCostCenter lists cost centers per technician code, but its foreign key
            // targets Profile, not Technician, so its rows are removed when the profile is.
            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

                    // TechnicianCode is the trailing key column, so it gets its own index for the
                    // Profile foreign key.
                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

            // Vendor is keyed by VendorCode and is principal only to VendorCostCenter.
            modelBuilder.Entity("IxroTra.Models.Vendor", b =>
                {
                    b.Property<string>("VendorCode")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AllCostCenterFlag");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("VendorName");

                    b.HasKey("VendorCode");

                    b.ToTable("Vendor");
                });

            // VendorCostCenter pairs cost centers with vendors; each pair is unique, and the index
            // on VendorCode backs its cascading foreign key.
            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("VendorCode");

                    b.HasKey("CostCenterCode", "VendorCode");

                    b.HasIndex("VendorCode");

                    b.ToTable("VendorCostCenter");
                });

            // Warehouse maps to the Warehouses table; deleting a warehouse cascades to its Item
            // rows, while Material follows an optional, non-cascading link.
            modelBuilder.Entity("IxroTra.Models.Warehouse", b =>
                {
                    b.Property<string>("WarehouseCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("Description");

                    b.Property<bool>("IsLookup");

                    b.HasKey("WarehouseCode");

                    b.ToTable("Warehouses");
                });

            // WorkOrder has a generated Guid key and is principal to eight cascading children; its
            // own six outgoing relationships are all optional.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("AssignedToWorkOrder");

                    b.Property<bool>("BlankPriceType");

                    b.Property<string>("CompanyCode");

                    b.Property<bool>("Complete");

                    b.Property<string>("ContactName");

                    b.Property<string>("ContactPhone");

                    b.Property<string>("CostCenter");

                    b.Property<string>("CostTypeCode");

                    b.Property<bool>("CustomerBlank");

                    b.Property<string>("CustomerCode");

                    b.Property<string>("CustomerPONumber");

                    b.Property<string>("Description");

                    b.Property<bool>("Excluded");

                    b.Property<bool>("FixedPriceType");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    // JobCode feeds two relationships at once, the link to Job and the third
                    // column of the composite link to Phase, so changing it moves both.
                    b.Property<string>("JobCode");

                    b.Property<string>("JobSiteId");

                    b.Property<bool>("JobWorkOrder");

                    b.Property<DateTime?>("LastModified");

                    b.Property<string>("PhaseCode");

                    b.Property<string>("PriceType");

                    b.Property<string>("PriorityCode");

                    b.Property<string>("PriorityColor");

                    b.Property<string>("PriorityDescription");

                    b.Property<double>("ProjectedHours");

                    b.Property<bool>("Proposed");

                    b.Property<bool>("ReleaseHold");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    // ServiceContractCode and ServiceContractSiteCode together form the foreign
                    // key to SiteServiceContract.
                    b.Property<string>("ServiceContractCode");

                    b.Property<string>("ServiceContractSiteCode");

                    b.Property<string>("SiteCode");

                    // StatusCode is char?, matching Status's char key while allowing a work order
                    // without a status.
                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    // TypeCode is a plain string; no relationship ties it to WorkOrderType.
                    b.Property<string>("TypeCode");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("Id");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    // Composite index for the two-column SiteServiceContract foreign key.
                    b.HasIndex("ServiceContractCode", "ServiceContractSiteCode");

                    // Index over the Phase foreign key in the principal's key order; JobCode also
                    // has its own index above for the Job link.
                    b.HasIndex("CostTypeCode", "PhaseCode", "JobCode");

                    b.ToTable("WorkOrder");
                });

            // WorkOrderTask links a TaskItem to a WorkOrder; both foreign keys are required and
            // cascade, so removing either side removes the row.
            modelBuilder.Entity("IxroTra.Models.WorkOrderTask", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ContractNumber");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsBilled");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsPriceUpdate");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

                    b.Property<bool>("IsTaskCompleted");

                    b.Property<bool>("IsTaskCompletedUpdate");

                    b.Property<DateTime?>("LastModified");

                    b.Property<decimal>("Quantity");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<string>("SiteEquipmentCode");

                    b.Property<string>("SiteEquipmentDescription");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("TaskItemId");

                    b.Property<decimal>("TotalPrice");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    // Indexes for the two required, cascading foreign keys.
                    b.HasIndex("TaskItemId");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("WorkOrderTask");
                });

            // WorkOrderType is keyed by TypeCode and has no relationships in this model.
            modelBuilder.Entity("IxroTra.Models.WorkOrderType", b =>
                {
                    b.Property<string>("TypeCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Description");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<bool>("PriceVisibility");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.HasKey("TypeCode");

                    b.ToTable("WorkOrderType");
                });

            // TechnicianDetail derives from Technician and adds three properties; Profile's
            // navigation is typed to this derived type rather than to Technician.
            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    // WarehouseCode here is a plain string with no foreign key to Warehouse.
                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    // Uses the base type's Discriminator column with the value TechnicianDetail.
                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            // From here on each block reopens an entity declared above and adds only foreign keys
            // and delete rules, reusing columns already defined.
            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    // Navigation Technician on Assignment, with no inverse collection on
                    // Technician; the link is required because TechnicianCode is a key column, and
                    // Cascade deletes assignments with their technician.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The only WorkOrder relationship with an inverse collection, Assignments; the
                    // other WorkOrder children are configured with WithMany().
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomItem", b =>
                {
                    // UserDefinedNumber doubles as a key column and the template foreign key, so
                    // deleting a template cascades to its custom items on every work order.
                    b.HasOne("IxroTra.Models.CustomItemTemplate", "CustomItemTemplate")
                        .WithMany()
                        .HasForeignKey("UserDefinedNumber")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomItemOption", b =>
                {
                    // No navigation on the option side; the template reaches its options through
                    // the CustomItemOptions collection.
                    b.HasOne("IxroTra.Models.CustomItemTemplate")
                        .WithMany("CustomItemOptions")
                        .HasForeignKey("UserDefinedNumber")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    // Customer exposes these rows as its CostCenters collection;
                    // CustomerCostCenter has no navigation back.
                    b.HasOne("IxroTra.Models.Customer")
                        .WithMany("CostCenters")
                        .HasForeignKey("CustomerCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    // Item's WarehouseCode is a key column, so this link is mandatory: each item
                    // row must name an existing warehouse, and cascading removes a warehouse's
                    // items.
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    // No OnDelete is given, which in this model means ClientSetNull: tracked labor
                    // rows have the code set to null when the principal is deleted, and the
                    // database constraint does not cascade.
                    b.HasOne("IxroTra.Models.CompanyEquipmentItem", "CompanyEquipmentItem")
                        .WithMany()
                        .HasForeignKey("CompanyEquipmentItemCode");

                    // The same optional rule applies to the technician link, so a deleted
                    // technician leaves labor rows in place, unlike its assignments.
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");
                });

            modelBuilder.Entity("IxroTra.Models.Material", b =>
                {
                    // Optional warehouse link; material rows are not deleted with a warehouse.
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode");

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Note", b =>
                {
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.OtherCharge", b =>
                {
                    // Optional, non-cascading link to OtherChargeItem; the WorkOrder link below
                    // cascades.
                    b.HasOne("IxroTra.Models.OtherChargeItem", "OtherChargeItem")
                        .WithMany()
                        .HasForeignKey("OtherCostItemCode");

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Profile", b =>
                {
                    // Deleting a technician's row removes its Profile, and through the
                    // TechnicianCostCenter block below, that profile's cost centers.
                    b.HasOne("IxroTra.Models.TechnicianDetail", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.PurchaseOrder", b =>
                {
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.PurchaseOrderItem", b =>
                {
                    // PurchaseOrder exposes its items as Items; deleting a work order cascades to
                    // its purchase orders and from them to their items.
                    b.HasOne("IxroTra.Models.PurchaseOrder", "PurchaseOrder")
                        .WithMany("Items")
                        .HasForeignKey("PurchaseOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.ServiceContract", b =>
                {
                    // SiteEquipment sees its contracts as ServiceContractList; the required
                    // SiteEquipmentId cascades.
                    b.HasOne("IxroTra.Models.SiteEquipment", "SiteEquipment")
                        .WithMany("ServiceContractList")
                        .HasForeignKey("SiteEquipmentId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    // Optional link reached only from Signature.SignatureDetails; with no
                    // OnDelete, details are not cascaded.
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("SignatureDetails")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    // Signature exposes these rows as Notes; optional and non-cascading like the
                    // details.
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("Notes")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.SiteEquipment", b =>
                {
                    // Both SiteEquipment links are optional; deleting a Site or SiteEquipmentType
                    // does not delete equipment rows.
                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    b.HasOne("IxroTra.Models.SiteEquipmentType", "SiteEquipmentType")
                        .WithMany()
                        .HasForeignKey("SystemType");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    // Profile exposes these rows as CostCenters, and deleting a profile cascades
                    // to them.
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    // Vendor's CostCenters collection; rows are deleted with their vendor.
                    b.HasOne("IxroTra.Models.Vendor")
                        .WithMany("CostCenters")
                        .HasForeignKey("VendorCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            // None of WorkOrder's six outgoing links sets OnDelete, so deleting a customer, job,
            // site, status, service contract or phase does not cascade into work orders.
            modelBuilder.Entity("IxroTra.Models.WorkOrder", b =>
                {
                    b.HasOne("IxroTra.Models.Customer", "Customer")
                        .WithMany()
                        .HasForeignKey("CustomerCode");

                    b.HasOne("IxroTra.Models.Job", "Job")
                        .WithMany()
                        .HasForeignKey("JobCode");

                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    b.HasOne("IxroTra.Models.Status", "Status")
                        .WithMany()
                        .HasForeignKey("StatusCode");

                    // Two-column foreign key; EF treats the link as absent when either column is
                    // null.
                    b.HasOne("IxroTra.Models.SiteServiceContract", "ServiceContract")
                        .WithMany()
                        .HasForeignKey("ServiceContractCode", "ServiceContractSiteCode");

                    // Three-column key that shares JobCode with the Job link. Example:
                    // CostTypeCode L, PhaseCode P1 and JobCode J1 must match a Phase row (L, P1,
                    // J1), and the same J1 must be a Job; if any of the three is null, EF treats
                    // the phase link as absent.
                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("CostTypeCode", "PhaseCode", "JobCode");
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrderTask", b =>
                {
                    // Removing a task item deletes every WorkOrderTask row that uses it, across
                    // all work orders.
                    b.HasOne("IxroTra.Models.TaskItem", "TaskItem")
                        .WithMany()
                        .HasForeignKey("TaskItemId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Cascade from WorkOrder, the eighth of its cascading children.
                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
