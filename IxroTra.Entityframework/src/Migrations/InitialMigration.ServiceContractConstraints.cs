/*
 * Sets the service-contract table's composite primary key on ServiceContractCode and
 * SiteEquipmentId, plus a cascading foreign key from SiteEquipmentId to SiteEquipment.Id. It
 * builds the column-selector lambdas as expression trees by property name, so it works for any
 * columns type.
 */
#nullable disable

using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace IxroTra.Entityframework.Migrations
{
    /// <inheritdoc />
    public partial class InitialMigration : Migration
    {
        private static void ServiceContractConstraints<TColumns>(CreateTableBuilder<TColumns> table)
        {
            var x = Expression.Parameter(typeof(TColumns), "x");
            // Expression.Property throws if TColumns has no property with this name.
            var serviceContractCode = Expression.Property(x, "ServiceContractCode");
            var siteEquipmentId = Expression.Property(x, "SiteEquipmentId");

            var columnType = typeof(OperationBuilder<AddColumnOperation>);
            var keyType = typeof(Tuple<OperationBuilder<AddColumnOperation>, OperationBuilder<AddColumnOperation>>);
            // Both properties must be OperationBuilder<AddColumnOperation>. Otherwise
            // GetConstructor returns null and Expression.New throws.
            var key = Expression.New(
                keyType.GetConstructor(new[] { columnType, columnType }),
                serviceContractCode,
                siteEquipmentId);

            table.PrimaryKey("PK_ServiceContract", Expression.Lambda<Func<TColumns, object>>(key, x));
            // With Cascade, deleting a SiteEquipment row also deletes its service contracts.
            table.ForeignKey(
                name: "FK_ServiceContract_SiteEquipment_SiteEquipmentId",
                column: Expression.Lambda<Func<TColumns, object>>(siteEquipmentId, x),
                principalTable: "SiteEquipment",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
