/*
 * Copies one Material's fields into a flat, settable view model for a list cell when it is
 * constructed, and keeps a reference to the source Material.
 */
using IxroTra.Models;
using System;

namespace IxroTra.Mobile.MaterialModule.ViewModels
{
	public class MaterialListItemCellViewModel
	{
		public Guid MaterialId { get; set; }
		public string ItemCode { get; set; }
		public string ItemDescription { get; set; }
		/// <summary>
		/// Evaluated on each read, so it tracks later changes to ItemDescription; whitespace-only
		/// text counts as empty.
		/// </summary>
		public bool IsItemDescriptionEmpty => string.IsNullOrWhiteSpace(ItemDescription);
		public decimal Quantity { get; set; }
		public string UnitOfMeasure { get; set; }
		public bool IsBilled { get; set; }
		public Material Material { get; set; }
		public bool IsNonStock { get; set; }
		public bool CanNavigate { get; set; }
		public bool IsPhaseSelectionRequired { get; set; }

		public MaterialListItemCellViewModel(Material item, bool canNavigate)
		{
			Material = item;
			// A null item throws here, and these values are snapshots that won't follow later
			// edits to Material.
			MaterialId = Material.Id;
			ItemCode = Material.ItemCode;
			ItemDescription = Material.ItemDescription;
			Quantity = Material.Quantity;
			UnitOfMeasure = Material.UnitOfMeasure;
			IsBilled = Material.Billed;
			IsNonStock = Material.NonStock;
			CanNavigate = canNavigate;
			// True only for unbilled material on a job work order missing a phase or cost type
			// code, e.g. PhaseCode set but CostTypeCode empty gives true.
			IsPhaseSelectionRequired = !Material.Billed
									   && Material.WorkOrder != null
									   && Material.WorkOrder.JobWorkOrder
									   && (string.IsNullOrEmpty(Material.PhaseCode)
										   || string.IsNullOrEmpty(Material.CostTypeCode));
		}
	}
}
