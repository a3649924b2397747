/*
 * Shows one other-charges list item whose invoice amount is visible only while CanShowPricing is
 * true. The bindable properties carry two item commands and that flag, and both the flag's change
 * callback and a binding-context change copy the flag onto InvoiceAmount.IsVisible through work
 * queued on the main thread.
 */
#nullable disable
#pragma warning disable
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Prism.Commands;
using IxroTra.Modules.Signatures.ViewModels;
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;
using global::Microsoft.Maui.Controls.Internals;
using global::Microsoft.Maui.Controls.Shapes;
using global::Microsoft.Maui;
using global::Microsoft.Maui.Graphics;
using IxroTra.Helpers;

namespace IxroTra.Modules.Signatures.Views.CustomControl
{
	public partial class SignatureOtherChargesListItemCell : ContentView
	{
		/// <summary>
		/// InitializeComponent builds the XAML tree that defines InvoiceAmount, which the queued
		/// visibility updates later dereference.
		/// </summary>
		public SignatureOtherChargesListItemCell()
		{
			InitializeComponent();
		}

		//Commands
		public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(
			propertyName: "OpenDetailsCommand",
			returnType: typeof(DelegateCommand<SignatureOtherChargesListItemCellViewModel>),
			declaringType: typeof(SignatureOtherChargesListItemCell),
			defaultValue: default(DelegateCommand<SignatureOtherChargesListItemCellViewModel>),
			defaultBindingMode: BindingMode.TwoWay);

		/// <summary>
		/// Typed as a Prism DelegateCommand over the item view model; it is null until a binding
		/// supplies one.
		/// </summary>
		public DelegateCommand<SignatureOtherChargesListItemCellViewModel> OpenDetailsCommand
		{
			get { return (DelegateCommand<SignatureOtherChargesListItemCellViewModel>)GetValue(OpenDetailsCommandProperty); }
			set { SetValue(OpenDetailsCommandProperty, value); }
		}
		public static readonly BindableProperty CanShowPricingProperty = BindableProperty.Create(
			propertyName: "CanShowPricing",
			returnType: typeof(bool),
			declaringType: typeof(SignatureOtherChargesListItemCell),
			defaultValue: default(bool),
			defaultBindingMode: BindingMode.TwoWay,
			propertyChanged: OnCanShowPricingChanged);

		public bool CanShowPricing
		{
			get { return (bool)GetValue(CanShowPricingProperty); }
			set { SetValue(CanShowPricingProperty, value); }
		}
		//Commands
		public static readonly BindableProperty DeleteCommandProperty = BindableProperty.Create(
			propertyName: "DeleteCommand",
			returnType: typeof(CommunityToolkit.Mvvm.Input.RelayCommand<SignatureOtherChargesListItemCellViewModel>),
			declaringType: typeof(SignatureOtherChargesListItemCell),
			defaultValue: default(CommunityToolkit.Mvvm.Input.RelayCommand<SignatureOtherChargesListItemCellViewModel>),
			defaultBindingMode: BindingMode.TwoWay);

		/// <summary>
		/// Unlike OpenDetailsCommand, this is a CommunityToolkit RelayCommand, so a bound value
		/// must be of that type for the getter's cast to succeed.
		/// </summary>
		public CommunityToolkit.Mvvm.Input.RelayCommand<SignatureOtherChargesListItemCellViewModel> DeleteCommand
		{
			get { return (CommunityToolkit.Mvvm.Input.RelayCommand<SignatureOtherChargesListItemCellViewModel>)GetValue(DeleteCommandProperty); }
			set { SetValue(DeleteCommandProperty, value); }
		}
		/// <summary>
		/// The queued action reads control.CanShowPricing when it runs instead of capturing
		/// newvalue, so two changes in quick succession both end up applying the latest value.
		/// </summary>
		private static void OnCanShowPricingChanged(BindableObject bindable, object oldvalue, object newvalue)
		{
			var control = bindable as SignatureOtherChargesListItemCell;
			if (control != null)
			{
				MainThreadHelper.BeginInvokeOnMainThread(() =>
				{
					control.InvoiceAmount.IsVisible = control.CanShowPricing;
				});
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// A null context is skipped, but each non-null context reapplies the current flag,
			// keeping InvoiceAmount in step even if CanShowPricing was set before this context
			// arrived.
			if (this.BindingContext != null)
			{
				MainThreadHelper.BeginInvokeOnMainThread(() =>
				{
					InvoiceAmount.IsVisible = CanShowPricing;
				});
			}
		}
	}
}
