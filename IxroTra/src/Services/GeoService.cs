/*
 * Wraps the platform geolocation and map-launch calls and turns their failures into user-facing
 * alerts. Location lookups that fail because permission is missing or the feature is off either
 * report a refusal through the caller's callback or ask the user in a three-button popup, and then
 * rethrow. Other lookup failures are logged and yield null. A failed map launch shows a
 * single-button alert.
 */
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using IxroTra.Interfaces;
using IxroTra.Strings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;

namespace IxroTra.Services
{
    public class GeoService : BaseService, IGeoService
    {
        public IAlertPopupService AlertPopupService { get; set; }

        public GeoService(ISyncManager syncManager,
                            IAppSettingService _appSettingService,
                            ILogger _logger,
                            IAlertPopupService alertPopupService)
            : base(syncManager, _appSettingService, _logger)
        {
            AlertPopupService = alertPopupService;
        }

        /// <summary>
        /// Returns the platform location on success and null for unrelated failures. Permission and
        /// disabled-feature failures are rethrown after they are handled, so callers must catch
        /// those.
        /// </summary>
        public async Task<Location> GetLocationAsync(GeolocationRequest request, Action<string> continuationAction = null, System.Threading.CancellationToken token = default)
        {
            try
            {
                Location location = await Geolocation.Default.GetLocationAsync(request, token);
                return location;
            }
            catch (Exception e)
            {
                if (e is PermissionException || e is FeatureNotEnabledException)
                {
                    // With this setting on, no popup is shown and the callback receives the
                    // No_Thanks text, as if the user had declined.
                    if (_appSettingService.NeverForceLocation)
                    {
                        continuationAction?.Invoke(IxroTraLocalization.No_Thanks);
                    }
                    else
                    {
                        // All three buttons share the same continuationAction, so the callback
                        // cannot tell which button was chosen just from being run.
                        List<AlertButton> alertButtons = new List<AlertButton>()
                            {
                                new AlertButton{ ButtonName = IxroTraLocalization.Open_Settings, ButtonAction=continuationAction, ButtonType = AlertButtonType.Accept},
                                new AlertButton{ ButtonName = IxroTraLocalization.No_Thanks, ButtonAction=continuationAction, ButtonType = AlertButtonType.Cancel},
                                new AlertButton{ ButtonName = IxroTraLocalization.Never_Ask_Again, ButtonAction=continuationAction,ButtonType = AlertButtonType.Other}
                            };

                        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Allow_Access_Location, string.Empty, alertButtons);
                    }
                }
                else
                {
                    _logger.Log("GeoLocation Service Exception: " + e.Message);
                    return null;
                }
                // Only the two permission-related exception types reach this line. The awaited
                // popup finishes before the exception is rethrown with its original stack.
                _logger.Log("GeoLocation Service Exception: " + e.Message);
                throw;
            }
        }
        
        public async Task OpenMapsAsync(Placemark placemark, MapLaunchOptions options)
        {
            try
            {
                await placemark.OpenMapsAsync(options);
            }
            catch (Exception)
            {
                // Any failure to launch maps ends in the install-maps alert. Its only button has
                // no action, and the exception is not rethrown.
                List<AlertButton> alertButtons = new List<AlertButton>()
                {
                    new AlertButton{ ButtonName = IxroTraLocalization.Ok_AllCaps, ButtonType = AlertButtonType.Accept},
                };

                await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Install_Maps, IxroTraLocalization.Alert_Dialog_Install_Maps_Message, alertButtons);
            }
        }
    }
}
