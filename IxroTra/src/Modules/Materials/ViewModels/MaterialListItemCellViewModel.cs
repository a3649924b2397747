using System;
using CommunityToolkit.Mvvm.ComponentModel;
using IxroTra.Models;

namespace IxroTra.Modules.Materials.ViewModels
{
    public partial class MaterialListItemCellViewModel : ObservableObject, IDisposable
    {
        /// <summary>
        /// Gets or sets the unique identifier of the material.
        /// </summary>
        [ObservableProperty]
        public Guid materialId;
        /// <summary>
        /// Gets or sets the inventory code of the material.
        /// </summary>
        [ObservableProperty]
        public string itemCode;
        /// <summary>
        /// Gets or sets the item description of the material.
        /// </summary>
        [ObservableProperty]
        public string itemDescription;
        /// <summary>
        /// Gets or sets the quantity of the material.
        /// </summary>
        [ObservableProperty]
        public decimal quantity;
        /// <summary>
        /// Gets or sets the unit of measure of the material.
        /// </summary>
        [ObservableProperty]
        public string unitOfMeasure;
        /// <summary>
        /// Gets or sets whether the material has been billed.
        /// </summary>
        [ObservableProperty]
        public bool isBilled;
        /// <summary>
        /// Gets or sets the model of the material.
        /// </summary>
        [ObservableProperty]
        public Material material;
        /// <summary>
        /// Gets or sets whether material is a non stock material.
        /// </summary>
        [ObservableProperty]
        public bool isNonStock;
        /// <summary>
        /// Gets or sets whether the item can be navigated.
        /// </summary>
        [ObservableProperty]
        public bool canNavigate;
        /// <summary>
        /// Gets or sets whether phase selection is required.
        /// </summary>
        [ObservableProperty]
        public bool isPhaseSelectionRequired;

        /// <summary>
        /// Checks if the item description is empty.
        /// </summary>
        public bool IsItemDescriptionEmpty => string.IsNullOrWhiteSpace(this.ItemDescription);

        /// <summary>
        /// Initializes an instance of the Materials List Item Cell View model
        /// </summary>
        public MaterialListItemCellViewModel(Material item, bool canNavigate)
        {
            // Every field is copied from the item once here and is not refreshed if the Material
            // changes later. A null item throws at the next line.
            this.Material = item;
            this.MaterialId = this.Material.Id;
            this.ItemCode = this.Material.ItemCode;
            this.ItemDescription = this.Material.ItemDescription;
            this.Quantity = this.Material.Quantity;
            this.UnitOfMeasure = this.Material.UnitOfMeasure;
            this.IsBilled = this.Material.Billed;
            this.IsNonStock = this.Material.NonStock;
            // Navigation is decided by the caller rather than by the material itself.
            this.CanNavigate = canNavigate;
            // Phase selection is flagged only for an unbilled line on a job work order that lacks
            // a phase code or a cost type code. A billed line, or one with no work order, is never
            // flagged.
            this.IsPhaseSelectionRequired = !this.Material.Billed && this.Material.WorkOrder != null && this.Material.WorkOrder.JobWorkOrder &&
                (string.IsNullOrEmpty(this.Material.PhaseCode) || string.IsNullOrEmpty(this.Material.CostTypeCode));
        }

        /// <summary>
        /// Dispose of item resources.
        /// </summary>
        public void Dispose()
        {
            // Only the Material reference is cleared; the copied display fields keep their values.
            // Setting it through the property raises a change notification, so bound views see it
            // become null.
            Material = null;
        }

    }
}
