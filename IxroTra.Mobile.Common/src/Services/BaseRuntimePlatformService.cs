/*
 * Base for runtime platform services: subclasses report the runtime and form factor, the idiom
 * comes from Device.Idiom, and image extensions default to a shared list that subclasses may
 * override.
 */
using System.Collections.Generic;
using IxroTra.Mobile.Common.Services.Interfaces;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Services
{
	public abstract class BaseRuntimePlatformService : IRuntimePlatformService
	{

		/// <summary>
		/// Builds a new list on every read.
		/// </summary>
		public static IEnumerable<string> BaseSupportedImageExtensions => new List<string> { "PNG", "JPG", "JPEG", "BMP", "GIF", "TIF", "TIFF" };

		public abstract Runtime GetCurrentPlatform();

		public TargetIdiom GetCurrentIdiom()
		{
		    return Device.Idiom;
		}

		public abstract bool IsSmallFormFactor();

		public bool ShouldUseMasterDetailPage()
		{
			Runtime platform = GetCurrentPlatform();
			TargetIdiom idiom = GetCurrentIdiom();

			return false;
		}

		public virtual IEnumerable<string> SupportedImageExtensions { get; } = BaseSupportedImageExtensions;
	}
}
