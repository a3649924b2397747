/*
 * Lets the user take a photo or choose gallery images, returning the files in a
 * MediaSelectionResponse. Each method first asks PermissionService for access. If access is
 * refused it shows the permission dialog and returns the response untouched. If access is granted
 * it runs the media picker inside a main-thread callback and awaits it, then drops any file whose
 * stream is 10485760 bytes or larger. Size rejections and other failures are reported through
 * MediaErrorCode, except that a camera failure shows an alert instead.
 */
using Plugin.Media;
using Plugin.Media.Abstractions;
using IxroTra.Mobile.Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity.Attributes;
using Prism.Services;
using IxroTra.Mobile.Common.Models;
using IxroTra.Strings;
using Xamarin.Forms;

namespace IxroTra.Mobile.Common.Services
{
    public class FileChoiceService : IFileChoiceService
    {
        [Dependency]
        public IAlertPopupService AlertPopupService { get; set; }

        [Dependency]
        public IPageDialogService PageDialogService { get; set; }

        [Dependency]
        public IPermissionService PermissionService { get; set; }

        [Dependency]
        public IMedia MediaService { get; set; }

        /// <summary>
        /// Launches Camera
        /// </summary>
        public async Task<MediaSelectionResponse> TakePhoto()
        {
            // A plain response object that the main-thread callback fills in; it is returned only
            // after that callback has finished.
            var tcs = new MediaSelectionResponse();

            if (await PermissionService.GetCameraPermission().ConfigureAwait(false))
            {
                // InvokeOnMainThreadAsync returns a task for the whole async lambda, so awaiting
                // it waits for the picker and the size checks to complete.
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    try
                    {
                        var pickedPhoto = await MediaService.TakePhotoAsync(new StoreCameraMediaOptions
                        {
                            AllowCropping = true,
                            SaveMetaData = false,
                            CompressionQuality = 50,
                            RotateImage = false
                        }).ConfigureAwait(false);

                        var mediaFile = new List<MediaFile>();
                        // A null photo means the user cancelled; MediaFiles is then left empty.
                        if (pickedPhoto != null && TryCreateAttachment(pickedPhoto))
                        {
                            mediaFile.Add(pickedPhoto);
                        }
                        else if (pickedPhoto != null)
                        {
                            // A photo was taken but is too large: no file is returned and
                            // ExceededSize is set.
                            tcs.MediaErrorCode = MediaErrorCode.ExceededSize;
                        }

                        tcs.MediaFiles = mediaFile;
                    }
                    catch
                    {
                        // Any exception from the camera path, including one from the size check,
                        // shows a single-button "camera unsupported" alert; no error code is set
                        // and MediaFiles is left at its default.
                        var buttons = new List<AlertButton>
                            {
                                new AlertButton()
                                {
                                    ButtonName = IxroTraLocalization.Ok_AllCaps,
                                    ButtonType = AlertButtonType.Primary,
                                },
                            };

                        await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Camera_UnSupported,
                            IxroTraLocalization.Alert_Dialog_Camera_UnSupported_Message, buttons);
                    }
                });
            }
            else
                PermissionService.DisplayNeedPermissionDialog(IxroTraLocalization.Alert_Dialog_Permission_Camera, IxroTraLocalization.Alert_Dialog_Permission_Camera_Message);

            return tcs;
        }

        /// <summary>
        /// Launches Photo Gallery
        /// </summary>
        public async Task<MediaSelectionResponse> SelectImageFromGallery()
        {
            var tcs = new MediaSelectionResponse();

            if (await PermissionService.GetPhotosPermission().ConfigureAwait(false))
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    // Starts as an empty list but is replaced by whatever the picker returns,
                    // which may be null.
                    var pickedPhotos = new List<MediaFile>();
                    try
                    {
                        pickedPhotos = await MediaService.PickPhotosAsync(new Plugin.Media.Abstractions.PickMediaOptions
                        {
                            PhotoSize = PhotoSize.Custom,
                            CompressionQuality = 80,
                            CustomPhotoSize = 85
                        }).ConfigureAwait(false);
                        List<MediaFile> photoSelection = new List<MediaFile>();

                        if (pickedPhotos == null)
                        {
                            // A null pick result returns from the lambda with MediaFiles unset and
                            // no error code.
                            return;
                        }

                        // Each photo's stream length is read in parallel. Adds are locked because
                        // List<T> is not thread-safe, and the resulting order may differ from the
                        // order picked. A null entry skips the size check and is added as is. A
                        // single oversized photo is enough to set ExceededSize, while the other
                        // photos are still kept.
                        Parallel.ForEach(pickedPhotos, (photo) =>
                        {
                            if (photo == null || TryCreateAttachment(photo))
                            {
                                lock (photoSelection)
                                {
                                    photoSelection.Add(photo);
                                }
                            }
                            else
                            {
                                tcs.MediaErrorCode = MediaErrorCode.ExceededSize;
                            }
                        });

                        tcs.MediaFiles = photoSelection;
                    }
                    catch
                    {
                        // Any failure from the picker or the loop, including an AggregateException
                        // from Parallel.ForEach, sets Other and leaves MediaFiles unset.
                        tcs.MediaErrorCode = MediaErrorCode.Other;
                    }
                });
            }
            else
                PermissionService.DisplayNeedPermissionDialog(IxroTraLocalization.Alert_Dialog_Permission_Photos, IxroTraLocalization.Alert_Dialog_Permission_Photos_Message);

            return tcs;   
        }

        /// <summary>
        /// Posts the action to the main thread without waiting for it; being virtual, it can be
        /// overridden.
        /// </summary>
        protected virtual void InvokeOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }

        private bool TryCreateAttachment(MediaFile pickedPhoto)
        {
            var image = pickedPhoto;

            // Files at or over 10 × 1024 × 1024 = 10485760 bytes are refused: a length of 10485760
            // returns false, and 10485759 returns true.
            var size = image.GetStream().Length;
            if (size >= 10485760)
            {
                return false;
            }

            return true;
        }
    }
}
