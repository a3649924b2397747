/*
 * Declares the WorkOrder table's primary key and six foreign keys during table creation, naming
 * each key's columns as strings rather than typed lambdas. Every key gets its column selector from
 * Columns, which builds an expression over the table's column type at runtime: a single property
 * access for one column, or a tuple construction for several. All foreign keys use Restrict, so a
 * referenced row cannot be deleted while a work order still points to it.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace IxroTra.Mobile.Database.Migrations
{
    public partial class SiteContact_SiteAlert_CustomerPO
    {
        /// <summary>
        /// Every name passed to Columns must be a property of TColumns.
        /// </summary>
        private static void WorkOrderConstraints<TColumns>(CreateTableBuilder<TColumns> table)
        {
            table.PrimaryKey("PK_WorkOrder", Columns<TColumns>("Id"));
            table.ForeignKey(
                "FK_WorkOrder_Customer_CustomerCode",
                Columns<TColumns>("CustomerCode"),
                "Customer",
                "CustomerCode",
                onDelete: ReferentialAction.Restrict);
            table.ForeignKey(
                "FK_WorkOrder_Job_JobCode",
                Columns<TColumns>("JobCode"),
                "Job",
                "JobCode",
                onDelete: ReferentialAction.Restrict);
            table.ForeignKey(
                "FK_WorkOrder_Site_SiteCode",
                Columns<TColumns>("SiteCode"),
                "Site",
                "SiteCode",
                onDelete: ReferentialAction.Restrict);
            table.ForeignKey(
                "FK_WorkOrder_Status_StatusCode",
                Columns<TColumns>("StatusCode"),
                "Status",
                "StatusCode",
                onDelete: ReferentialAction.Restrict);
            // JobCode belongs both to this composite key and to the single-column Job key, and the
            // three columns are listed in the same order as Phase's referenced columns.
            table.ForeignKey(
                "FK_WorkOrder_Phase_CostTypeCode_PhaseCode_JobCode",
                Columns<TColumns>("CostTypeCode", "PhaseCode", "JobCode"),
                "Phase",
                new[] { "CostTypeCode", "PhaseCode", "JobCode" },
                onDelete: ReferentialAction.Restrict);
            table.ForeignKey(
                "FK_WorkOrder_SiteServiceContract_ServiceContractCode_ServiceContractSiteCode",
                Columns<TColumns>("ServiceContractCode", "ServiceContractSiteCode"),
                "SiteServiceContract",
                new[] { "ServiceContractCode", "ServiceContractSiteCode" },
                onDelete: ReferentialAction.Restrict);
        }

        private static Expression<Func<TColumns, object>> Columns<TColumns>(params string[] names)
        {
            var x = Expression.Parameter(typeof(TColumns), "x");
            var members = names.Select(name => (Expression)Expression.Property(x, name)).ToArray();
            // One column is returned as a bare member access, without wrapping it in a tuple.
            if (members.Length == 1)
            {
                return Expression.Lambda<Func<TColumns, object>>(members[0], x);
            }

            var types = members.Select(m => m.Type).ToArray();
            // For example, three string columns give "System.Tuple`3" closed as
            // Tuple<string,string,string>, and the constructor with those exact parameter types
            // receives the members in the order the names were given.
            var tupleType = typeof(Tuple).Assembly.GetType("System.Tuple`" + members.Length).MakeGenericType(types);
            var body = Expression.New(tupleType.GetConstructor(types), members);
            return Expression.Lambda<Func<TColumns, object>>(body, x);
        }
    }
}
