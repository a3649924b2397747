using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using IxroTra.Mobile.Database;

namespace IxroTra.Mobile.Database.Migrations
{
    [DbContext(typeof(DatabaseContext))]
    [Migration("20210630151251_CustomItem_UpdateTask_UpdatePO")]
    public partial class CustomItem_UpdateTask_UpdatePO : Migration
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.3-servicing-35854");

            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.Property<Guid>("Id");

                    b.Property<string>("TechnicianCode");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsDone");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<DateTime?>("LastModified");

                    b.Property<double>("ProjectedHours");

                    b.Property<bool>("SaveRecord");

                    b.Property<bool>("ScheduleTimeEmpty");

                    b.Property<DateTimeOffset>("ScheduledDateTime");

                    b.Property<string>("SendErrorText");

                    b.Property<DateTime?>("ServerLastModified");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Assignment");
                });

            modelBuilder.Entity("IxroTra.Models.BackendVersion", b =>
                {
                    b.Property<string>("Version")
                        .ValueGeneratedOnAdd();

                    b.HasKey("Version");

                    b.ToTable("Version");
                });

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

                    b.HasIndex("WorkOrderId");

                    b.ToTable("CustomItem");
                });

            modelBuilder.Entity("IxroTra.Models.CustomItemOption", b =>
                {
                    b.Property<string>("UserDefinedNumber");

                    b.Property<string>("FieldValue");

                    b.Property<string>("FieldDescription");

                    b.HasKey("UserDefinedNumber", "FieldValue");

                    b.ToTable("CustomItemOption");
                });

            modelBuilder.Entity("IxroTra.Models.CustomItemTemplate", b =>
                {
                    b.Property<string>("UserDefinedNumber")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("DisplayMask");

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

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("CustomerCode");

                    b.HasKey("CostCenterCode", "CustomerCode");

                    b.HasIndex("CustomerCode");

                    b.ToTable("CustomerCostCenter");
                });

            modelBuilder.Entity("IxroTra.Models.Document", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd();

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

            modelBuilder.Entity("IxroTra.Models.Item", b =>
                {
                    b.Property<string>("ItemCode");

                    b.Property<string>("WarehouseCode");

                    b.Property<string>("CompanyCode");

                    b.Property<string>("ItemCategory");

                    b.Property<string>("ItemDescription");

                    b.Property<string>("UnitOfMeasure");

                    b.HasKey("ItemCode", "WarehouseCode");

                    b.HasIndex("WarehouseCode");

                    b.ToTable("WarehouseItems");
                });

            modelBuilder.Entity("IxroTra.Models.Job", b =>
                {
                    b.Property<string>("JobCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("Address1");

                    b.Property<string>("Address2");

                    b.Property<string>("City");

                    b.Property<string>("JobDescription");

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

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("CompanyEquipmentItemCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("Labors");
                });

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

                    b.Property<string>("WarehouseCode");

                    b.Property<Guid>("WorkOrderId");

                    b.Property<string>("WorkTask");

                    b.HasKey("Id");

                    b.HasIndex("WarehouseCode");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("Materials");
                });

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

                    b.HasKey("CostTypeCode", "PhaseCode", "JobCode");

                    b.HasAlternateKey("CostTypeCode", "JobCode", "PhaseCode");

                    b.ToTable("Phase");
                });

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

                    b.Property<string>("Vendor");

                    b.Property<string>("VendorCode");

                    b.Property<string>("WorkOrderCode");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("PurchaseOrder");
                });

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

                    b.HasIndex("PurchaseOrderId");

                    b.ToTable("PurchaseOrderItem");
                });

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

                    b.Property<DateTime>("SignatureDateTime");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<double>("TaxAmount");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.ToTable("Signature");
                });

            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    b.Property<Guid>("LocalId")
                        .ValueGeneratedOnAdd();

                    b.Property<decimal>("Amount");

                    b.Property<DateTime?>("Date");

                    b.Property<string>("Description");

                    b.Property<DateTime?>("EndTime");

                    b.Property<double>("Quantity");

                    b.Property<Guid>("ServerId");

                    b.Property<Guid?>("SignatureId");

                    b.Property<DateTime?>("StartTime");

                    b.Property<string>("Type");

                    b.Property<string>("UnitOfMeasure");

                    b.Property<double>("UnitPrice");

                    b.HasKey("LocalId");

                    b.HasIndex("SignatureId");

                    b.ToTable("SignatureDetail");
                });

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

                    b.Property<string>("ServiceContractDescription");

                    b.Property<DateTime?>("ServiceContractEndDate");

                    b.Property<string>("SiteCode");

                    b.Property<string>("SiteEquipmentCode");

                    b.Property<string>("StatusFlag");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("SystemType");

                    b.Property<int>("YearInstalled");

                    b.HasKey("Id");

                    b.HasIndex("SiteCode");

                    b.HasIndex("SystemType");

                    b.ToTable("SiteEquipment");
                });

            modelBuilder.Entity("IxroTra.Models.SiteEquipmentType", b =>
                {
                    b.Property<string>("SystemType")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

                    b.Property<string>("SiteEquipmentDescription");

                    b.HasKey("SystemType");

                    b.ToTable("SiteEquipmentType");
                });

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

            modelBuilder.Entity("IxroTra.Models.Technician", b =>
                {
                    b.Property<string>("TechnicianCode")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("CompanyCode");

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

                    b.HasDiscriminator<string>("Discriminator").HasValue("Technician");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("TechnicianCode");

                    b.HasKey("CostCenterCode", "TechnicianCode");

                    b.HasIndex("TechnicianCode");

                    b.ToTable("TechnicianCostCenter");
                });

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

            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.Property<string>("CostCenterCode");

                    b.Property<string>("VendorCode");

                    b.HasKey("CostCenterCode", "VendorCode");

                    b.HasIndex("VendorCode");

                    b.ToTable("VendorCostCenter");
                });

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

                    b.Property<string>("Description");

                    b.Property<bool>("Excluded");

                    b.Property<bool>("FixedPriceType");

                    b.Property<bool>("HasSendError");

                    b.Property<bool>("IsDeleted");

                    b.Property<bool>("IsPendingDelete");

                    b.Property<bool>("IsPendingSend");

                    b.Property<bool>("IsSoftDelete");

                    b.Property<bool>("IsSynced");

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

                    b.Property<string>("SiteCode");

                    b.Property<char?>("StatusCode");

                    b.Property<string>("StatusFlag");

                    b.Property<string>("SummaryNote");

                    b.Property<int>("SyncErrorCode");

                    b.Property<string>("SyncErrorMessage");

                    b.Property<string>("TypeCode");

                    b.Property<bool>("UpdateCustomer");

                    b.Property<bool>("UpdateStatus");

                    b.Property<string>("WorkOrderCode");

                    b.HasKey("Id");

                    b.HasIndex("CustomerCode");

                    b.HasIndex("JobCode");

                    b.HasIndex("SiteCode");

                    b.HasIndex("StatusCode");

                    b.HasIndex("CostTypeCode", "PhaseCode", "JobCode");

                    b.ToTable("WorkOrder");
                });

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

                    b.Property<Guid?>("TaskItemId");

                    b.Property<decimal>("TotalPrice");

                    b.Property<Guid>("WorkOrderId");

                    b.HasKey("Id");

                    b.HasIndex("TaskItemId");

                    b.HasIndex("WorkOrderId");

                    b.ToTable("WorkOrderTask");
                });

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

            modelBuilder.Entity("IxroTra.Models.TechnicianDetail", b =>
                {
                    b.HasBaseType("IxroTra.Models.Technician");

                    b.Property<bool>("AllWareHouseFlag");

                    b.Property<string>("DefaultLaborBillCode");

                    b.Property<string>("WarehouseCode");

                    b.ToTable("TechnicianDetail");

                    b.HasDiscriminator().HasValue("TechnicianDetail");
                });

            modelBuilder.Entity("IxroTra.Models.Assignment", b =>
                {
                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany("Assignments")
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomItem", b =>
                {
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
                    b.HasOne("IxroTra.Models.CustomItemTemplate")
                        .WithMany("CustomItemOptions")
                        .HasForeignKey("UserDefinedNumber")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.CustomerCostCenter", b =>
                {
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
                    b.HasOne("IxroTra.Models.Warehouse", "Warehouse")
                        .WithMany()
                        .HasForeignKey("WarehouseCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.Labor", b =>
                {
                    b.HasOne("IxroTra.Models.CompanyEquipmentItem", "CompanyEquipmentItem")
                        .WithMany()
                        .HasForeignKey("CompanyEquipmentItemCode");

                    b.HasOne("IxroTra.Models.Technician", "Technician")
                        .WithMany()
                        .HasForeignKey("TechnicianCode");
                });

            modelBuilder.Entity("IxroTra.Models.Material", b =>
                {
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
                    b.HasOne("IxroTra.Models.PurchaseOrder", "PurchaseOrder")
                        .WithMany("Items")
                        .HasForeignKey("PurchaseOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.SignatureDetail", b =>
                {
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("SignatureDetails")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.SignatureNote", b =>
                {
                    b.HasOne("IxroTra.Models.Signature")
                        .WithMany("Notes")
                        .HasForeignKey("SignatureId");
                });

            modelBuilder.Entity("IxroTra.Models.SiteEquipment", b =>
                {
                    b.HasOne("IxroTra.Models.Site", "Site")
                        .WithMany()
                        .HasForeignKey("SiteCode");

                    b.HasOne("IxroTra.Models.SiteEquipmentType", "SiteEquipmentType")
                        .WithMany()
                        .HasForeignKey("SystemType");
                });

            modelBuilder.Entity("IxroTra.Models.TechnicianCostCenter", b =>
                {
                    b.HasOne("IxroTra.Models.Profile")
                        .WithMany("CostCenters")
                        .HasForeignKey("TechnicianCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

            modelBuilder.Entity("IxroTra.Models.VendorCostCenter", b =>
                {
                    b.HasOne("IxroTra.Models.Vendor")
                        .WithMany("CostCenters")
                        .HasForeignKey("VendorCode")
                        .OnDelete(DeleteBehavior.Cascade);
                });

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

                    b.HasOne("IxroTra.Models.Phase", "Phase")
                        .WithMany()
                        .HasForeignKey("CostTypeCode", "PhaseCode", "JobCode");
                });

            modelBuilder.Entity("IxroTra.Models.WorkOrderTask", b =>
                {
                    b.HasOne("IxroTra.Models.TaskItem", "TaskItem")
                        .WithMany()
                        .HasForeignKey("TaskItemId");

                    b.HasOne("IxroTra.Models.WorkOrder", "WorkOrder")
                        .WithMany()
                        .HasForeignKey("WorkOrderId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
