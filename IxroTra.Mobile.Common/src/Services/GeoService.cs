/*
 * Wraps Xamarin.Essentials geolocation and map launching, and turns failures into user prompts.
 * Getting a location returns the device position. If permission is missing or location is turned
 * off, it either calls the continuation directly or shows a three-button prompt, depending on the
 * app setting, then logs the error and rethrows it. Any other error is logged and null is
 * returned. Opening maps shows an "install maps" alert on any failure.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxroTra.Mobile.Common.Models;
using IxroTra.Mobile.Common.Services.Interfaces;
using IxroTra.Mobile.Common.Settings;
using IxroTra.Strings;
using Unity.Attributes;
using Prism.Services;
using Xamarin.Essentials;

namespace IxroTra.Mobile.Common.Services
{
    /// <summary>
    /// Service for interfacing with the platform GPS
    /// </summary>
    public class GeoService : IGeoService
    {
        [Dependency]
        public IPageDialogService PageDialogService { get; set; }

        [Dependency]
        public IAppSettingService AppSettingService { get; set; }

        [Dependency]
        public IAlertPopupService AlertPopupService { get; set; }

        [Dependency]
        public ILogger Logger { get; set; }

        /// <summary>
        /// The continuation is called directly when prompting is turned off, or wired to every
        /// button of the prompt; the token goes straight to Geolocation.
        /// </summary>
        public async Task<Location> GetLocationAsync(GeolocationRequest request, Action<string> continuationAction = null, CancellationToken token = default)
        {
            try
            {
                var location = await Geolocation.GetLocationAsync(request, token);

                return location;
            }
            catch (Exception ex)
            {
                // Only these two exception types lead to the prompt and are rethrown afterwards;
                // every other exception ends in a null return.
                if (ex is PermissionException || ex is FeatureNotEnabledException)
                {
                    if (AppSettingService.NeverForceLocation)
                    {
                        // Skips the prompt and passes the continuation the same text used as the
                        // "No thanks" button label.
                        continuationAction?.Invoke(IxroTraLocalization.No_Thanks);
                    }
                    else
                    {
                        var buttons = new List<AlertButton>
                        {
                            new AlertButton()
                            {
                                ButtonName = IxroTraLocalization.Open_Settings,
                                ButtonAction = continuationAction,
                                ButtonType = AlertButtonType.Primary
                            },

                            new AlertButton()
                            {
                                ButtonName = IxroTraLocalization.No_Thanks,
                                ButtonAction = continuationAction,
                                ButtonType = AlertButtonType.Secondary,
                            },

                            new AlertButton()
                            {
                                ButtonName = IxroTraLocalization.Never_Ask_Again,
                                ButtonAction = continuationAction,
                                ButtonType = AlertButtonType.Cancel,
                            }
                        };

                        // The popup is awaited, then control falls through to the log and rethrow
                        // below, so callers must still handle these exceptions.
                        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Allow_Access_Location, string.Empty, buttons);
                    }
                }
                else
                {
                    Logger.Log($@"GeoLocation Service Exception: {ex.Message}");

                    // Failures such as a cancelled token end here, so callers must handle a null
                    // location.
                    return null;
                }

                Logger.Log($@"GeoLocation Service Exception: {ex.Message}");

                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }

        public async Task OpenMapsAsync(Placemark placemark, MapLaunchOptions options)
        {
            try
            {
                await placemark.OpenMapsAsync(options);
            }
            catch (Exception ex)
            {
                // Every failure, whatever its cause, gets the same alert with a single OK button;
                // the exception itself is not logged.
                var buttons = new List<AlertButton>
                    {
                        new AlertButton()
                        {
                            ButtonName = IxroTraLocalization.Ok_AllCaps,
                            ButtonType = AlertButtonType.Primary,
                        },
                    };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Install_Maps,
                    IxroTraLocalization.Alert_Dialog_Install_Maps_Message, buttons);
            }
        }
    }
}
