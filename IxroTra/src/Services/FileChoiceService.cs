/*
 * Lets the user pick documents, gallery images or a new camera photo, and returns a
 * MediaSelectionResponse describing what was chosen or why it failed. Each entry point first
 * dismisses the top popup, then checks the relevant permission and shows a permission dialog when
 * it is denied. Gallery and camera images are compressed through the media service and kept only
 * if TryCreateAttachment finds them under 10 MB; rejected ones set a FileSize error while the rest
 * are still returned. Document and camera picking run through a main-thread helper, since the
 * earlier permission await uses ConfigureAwait(false).
 */
using FFImageLoading.Maui;
using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Models;
using IxroTra.Helpers;
using IxroTra.Interfaces;
using IxroTra.Strings;

using IxroTra.Services.PlatformServices;

namespace IxroTra.Services;

public class FileChoiceService : IFileChoiceService
{
    /// <summary>
    /// Each collaborator is a public settable property filled by the constructor, so a replacement
    /// assigned later is used by the next call.
    /// </summary>
    public IFilePicker FilePicker { get; set; }
    public IMediaPicker MediaPicker { get; set; }
    public IPermissionService PermissionService { get; set; }
    public IMediaService AppMediaService { get; set; }
    public ILogger Logger { get; set; }
    public IExceptionMessageService ExceptionMessageService { get; set; }
    public IAlertPopupService AlertPopupService { get; set; }

    public FileChoiceService(IFilePicker filePicker, IMediaPicker mediaPicker, IPermissionService permissionService,
        IMediaService mediaService, ILogger logger, IExceptionMessageService exceptionMessageService, IAlertPopupService alertPopupService)
    {
        FilePicker = filePicker;
        MediaPicker = mediaPicker;
        PermissionService = permissionService;
        AppMediaService = mediaService;
        Logger = logger;
        ExceptionMessageService = exceptionMessageService;
        AlertPopupService = alertPopupService;
    }
    
    /// <summary>
    /// Opens the system document picker for several files of almost any type once photo permission
    /// is granted. On success ImageSources holds the picked files, on a null result the response
    /// stays empty, and on an exception MediaErrorCode is Unknown. Denied permission shows the
    /// dialog and returns the default response.
    /// </summary>
    public async Task<MediaSelectionResponse> SelectFileFromGallery()
    {
        // Light dismiss the ContextMenu that is open
        await Mopups.Services.MopupService.Instance.PopAsync(animate: true);
        
        // A single response object, filled inside the main-thread callback and returned at the
        // end.
        MediaSelectionResponse tcs = new MediaSelectionResponse();

        // After this ConfigureAwait(false) the code may no longer be on the UI thread, so the
        // picker call below goes through the main-thread helper.
        bool hasCameraAndStoragePermission = await PermissionService.GetPhotosPermission().ConfigureAwait(false);

        if (hasCameraAndStoragePermission)
        {
            // The whole pick runs inside this callback; exceptions thrown in it are caught there
            // and do not reach the caller.
            await MainThreadHelper.InvokeOnMainThreadAsync(async () =>
            {
                try
                {
                    // https://developer.apple.com/library/archive/documentation/Miscellaneous/Reference/UTIRef/Articles/System-DeclaredUniformTypeIdentifiers.html#//apple_ref/doc/uid/TP40009259-SW1
                    
                    string[] imageFilter =
                    [

                        
                            "public.text",
                            "com.apple.iwork.pages.pages",
                            "public.data",
                            "kUTTypeItem",
                            "kUTTypeContent",
                            "kUTTypeCompositeContent",
                            "kUTTypeData",
                            "public.database",
                            "public.calendar-event",
                            "public.message",
                            "public.presentation",
                            "public.contact",
                            "public.archive",
                            "public.disk-image",
                            "public.plain-text",
                            "public.utf8-plain-text",
                            "public.utf16-external-plain-\u200Btext",
                            "public.utf16-plain-text",
                            "com.apple.traditional-mac-\u200Bplain-text",
                            "public.rtf",
                            "com.apple.ink.inktext",
                            "public.html",
                            "public.xml",
                            "public.source-code",
                            "public.c-source",
                            "public.objective-c-source",
                            "public.c-plus-plus-source",
                            "public.objective-c-plus-\u200Bplus-source",
                            "public.c-header",
                            "public.c-plus-plus-header",
                            "com.sun.java-source",
                            "public.script",
                            "public.assembly-source",
                            "com.apple.rez-source",
                            "public.mig-source",
                            "com.apple.symbol-export",
                            "com.netscape.javascript-\u200Bsource",
                            "public.shell-script",
                            "public.csh-script",
                            "public.perl-script",
                            "public.python-script",
                            "public.ruby-script",
                            "public.php-script",
                            "com.sun.java-web-start",
                            "com.apple.applescript.text",
                            "com.apple.applescript.\u200Bscript",
                            "public.object-code",
                            "com.apple.mach-o-binary",
                            "com.apple.pef-binary",
                            "com.microsoft.windows-\u200Bexecutable",
                            "com.microsoft.windows-\u200Bdynamic-link-library",
                            "com.sun.java-class",
                            "com.sun.java-archive",
                            "com.apple.quartz-\u200Bcomposer-composition",
                            "org.gnu.gnu-tar-archive",
                            "public.tar-archive",
                            "org.gnu.gnu-zip-archive",
                            "org.gnu.gnu-zip-tar-archive",
                            "com.apple.binhex-archive",
                            "com.apple.macbinary-\u200Barchive",
                            "public.url",
                            "public.file-url",
                            "public.url-name",
                            "public.vcard",
                            "public.image",
                            "public.fax",
                            "public.jpeg",
                            "public.jpeg-2000",
                            "public.tiff",
                            "public.camera-raw-image",
                            "com.apple.pict",
                            "com.apple.macpaint-image",
                            "public.png",
                            "public.xbitmap-image",
                            "com.apple.quicktime-image",
                            "com.apple.icns",
                            "com.apple.txn.text-\u200Bmultimedia-data",
                            "public.audiovisual-\u200Bcontent",
                            "public.movie",
                            "public.video",
                            "com.apple.quicktime-movie",
                            "public.avi",
                            "public.mpeg",
                            "public.mpeg-4",
                            "public.3gpp",
                            "public.3gpp2",
                            "public.audio",
                            "public.mp3",
                            "public.mpeg-4-audio",
                            "com.apple.protected-\u200Bmpeg-4-audio",
                            "public.ulaw-audio",
                            "public.aifc-audio",
                            "public.aiff-audio",
                            "com.apple.coreaudio-\u200Bformat",
                            "public.directory",
                            "public.folder",
                            "public.volume",
                            "com.apple.package",
                            "com.apple.bundle",
                            "public.executable",
                            "com.apple.application",
                            "com.apple.application-\u200Bbundle",
                            "com.apple.application-file",
                            "com.apple.deprecated-\u200Bapplication-file",
                            "com.apple.plugin",
                            "com.apple.metadata-\u200Bimporter",
                            "com.apple.dashboard-\u200Bwidget",
                            "public.cpio-archive",
                            "com.pkware.zip-archive",
                            "com.apple.webarchive",
                            "com.apple.framework",
                            "com.apple.rtfd",
                            "com.apple.flat-rtfd",
                            "com.apple.resolvable",
                            "public.symlink",
                            "com.apple.mount-point",
                            "com.apple.alias-record",
                            "com.apple.alias-file",
                            "public.font",
                            "public.truetype-font",
                            "com.adobe.postscript-font",
                            "com.apple.truetype-\u200Bdatafork-suitcase-font",
                            "public.opentype-font",
                            "public.truetype-ttf-font",
                            "public.truetype-collection-\u200Bfont",
                            "com.apple.font-suitcase",
                            "com.adobe.postscript-lwfn\u200B-font",
                            "com.adobe.postscript-pfb-\u200Bfont",
                            "com.adobe.postscript.pfa-\u200Bfont",
                            "com.apple.colorsync-profile",
                            "public.filename-extension",
                            "public.mime-type",
                            "com.apple.ostype",
                            "com.apple.nspboard-type",
                            "com.adobe.pdf",
                            "com.adobe.postscript",
                            "com.adobe.encapsulated-\u200Bpostscript",
                            "com.adobe.photoshop-\u200Bimage",
                            "com.adobe.illustrator.ai-\u200Bimage",
                            "com.compuserve.gif",
                            "com.microsoft.bmp",
                            "com.microsoft.ico",
                            "com.microsoft.word.doc",
                            "com.microsoft.excel.xls",
                            "com.microsoft.powerpoint.\u200Bppt",
                            "com.microsoft.waveform-\u200Baudio",
                            "com.microsoft.advanced-\u200Bsystems-format",
                            "com.microsoft.windows-\u200Bmedia-wm",
                            "com.microsoft.windows-\u200Bmedia-wmv",
                            "com.microsoft.windows-\u200Bmedia-wmp",
                            "com.microsoft.windows-\u200Bmedia-wma",
                            "com.microsoft.advanced-\u200Bstream-redirector",
                            "com.microsoft.windows-\u200Bmedia-wmx",
                            "com.microsoft.windows-\u200Bmedia-wvx",
                            "com.microsoft.windows-\u200Bmedia-wax",
                            "com.apple.keynote.key",
                            "com.apple.keynote.kth",
                            "com.truevision.tga-image",
                            "com.sgi.sgi-image",
                            "com.ilm.openexr-image",
                            "com.kodak.flashpix.image",
                            "com.j2.jfx-fax",
                            "com.js.efx-fax",
                            "com.digidesign.sd2-audio",
                            "com.real.realmedia",
                            "com.real.realaudio",
                            "com.real.smil",
                            "com.allume.stuffit-archive",
                            "org.openxmlformats.wordprocessingml.document",
                            "com.microsoft.powerpoint.\u200Bppt",
                            "org.openxmlformats.presentationml.presentation",
                            "com.microsoft.excel.xls",
                            "org.openxmlformats.spreadsheetml.sheet",
                            "*/*"
                            
                    ];
                    
                    var customFileType = new FilePickerFileType(
                        new Dictionary<DevicePlatform, IEnumerable<string>>
                        {
                            { DevicePlatform.iOS, imageFilter },
                            { DevicePlatform.Android, imageFilter },
                        });
                    
                    var photos = await FilePicker.PickMultipleAsync(new PickOptions()
                        {
                            FileTypes = customFileType
                        })
                        .ConfigureAwait(false);
                    // A null result leaves ImageSources unset and returns without an error code.
                    if (photos == null)
                        return;
                    // Picked files go into ImageSources, not MediaFiles, and are neither
                    // compressed nor size-checked, unlike the image paths.
                    tcs.ImageSources = photos;
                }
                catch (Exception ex)
                {
                    // Every picker exception becomes Unknown; only on iOS is a readable message
                    // also attached, through the exception message service, which also receives
                    // the logger.
                    tcs.MediaErrorCode = MediaErrorCode.Unknown;
                    // The Android document picker options are already doing well, need to take this approach for iOS only, because then we get a user readable message
                    if (DeviceInfo.Platform == DevicePlatform.iOS)
                    {
                        tcs.ErrorMessage = ExceptionMessageService.ExtractMessageFromException(ex, Logger); 
                    }
                }
            });
        }

        else
        {
            // The permission dialog is called without awaiting, and the untouched response is
            // returned straight after.
            PermissionService.DisplayNeedPermissionDialog(IxroTraLocalization.Alert_Dialog_Permission_Photos,
                IxroTraLocalization.Alert_Dialog_Permission_Photos_Message);
        }

        return tcs;
    }

    /// <summary>
    /// Picks gallery images through the platform image picker, compresses them to JPEG and keeps
    /// those under the size limit. Example: three picks with one still over 10 MB after compression
    /// give MediaFiles with two entries and MediaErrorCode FileSize. An empty pick returns a
    /// response with no files and no error.
    /// </summary>
    public async Task<MediaSelectionResponse?> SelectImageFromGallery()
    {
        // Light dismiss the ContextMenu that is open
        await Mopups.Services.MopupService.Instance.PopAsync(animate: true);
        
        MediaSelectionResponse response = new MediaSelectionResponse();

        // Gallery images use the same photos permission as document selection.
        bool hasCameraAndStoragePermission = await PermissionService.GetPhotosPermission().ConfigureAwait(false);
        
        if (!hasCameraAndStoragePermission)
        {
            PermissionService.DisplayNeedPermissionDialog(IxroTraLocalization.Alert_Dialog_Permission_Photos,
                IxroTraLocalization.Alert_Dialog_Permission_Photos_Message);
            return response;
        }

        try
        {
            // Unlike the other two methods, this runs on whatever thread the permission await
            // resumed on, with no main-thread wrapper.
            List<FileResult>? photos = await BaseImagePickerService.CreateImagePickerService().PickImagesAsync();
            if(photos.Count == 0)
                return response;
            // Compression happens before the size check, so the 10 MB limit applies to the JPEG
            // copies, and a null entry from compression counts as a size failure.
            var compressedPhotos = AppMediaService.CompressToJpeg(photos);
            List<FileResult> validPhotos = new List<FileResult>();
            // Iterates the compressed list, so the returned files are the compressed copies rather
            // than the originals.
            foreach (FileResult? compressedPhoto in compressedPhotos)
            {
                if (compressedPhoto != null && await TryCreateAttachment(compressedPhoto))
                {
                    validPhotos.Add(compressedPhoto);
                }
                else
                {
                    // Set once any photo fails and never cleared later, so FileSize is reported
                    // even when other photos were accepted.
                    response.MediaErrorCode = MediaErrorCode.FileSize;
                }
            }
            // Only accepted files are assigned; rejected ones are dropped without their names
            // being recorded.
            response.MediaFiles = validPhotos;
        }
        catch (Exception)
        {
            // Any failure in picking, compressing or measuring discards everything gathered so
            // far, since MediaFiles is assigned only after the loop.
            response.MediaErrorCode = MediaErrorCode.Unknown;
        }

        return response;
    }
    
    
    /// <summary>
    /// Captures one photo with the camera, compresses it and returns it when it is under 10 MB. A
    /// null capture leaves an empty MediaFiles list and no error code; a capture failure shows an
    /// alert instead of setting an error code.
    /// </summary>
    public async Task<MediaSelectionResponse?> TakePhoto()
    {
        // Light dismiss the ContextMenu that is open
        await Mopups.Services.MopupService.Instance.PopAsync(animate: true);
        
        // A plain response object, filled inside the main-thread callback below and returned after
        // it.
        MediaSelectionResponse tcs = new MediaSelectionResponse();

        // Permission is requested before the main-thread switch, but capture support is read
        // inside it.
        bool hasCameraAndStoragePermission = await PermissionService.GetCameraPermission().ConfigureAwait(false);

        await MainThreadHelper.InvokeOnMainThreadAsync(async() =>
        {
            var canTakePhoto = MediaPicker.IsCaptureSupported;

            // A device without capture support also ends in the camera permission dialog, since
            // both conditions share one else branch.
            if (hasCameraAndStoragePermission && canTakePhoto)
            {
                try
                {
                    FileResult? photo = await MediaPicker.CapturePhotoAsync(new MediaPickerOptions()).ConfigureAwait(false);
                    
                    FileResult? compressedPhoto = null;
                    
                    if (photo != null)
                    {
                        if (DeviceInfo.Platform == DevicePlatform.iOS)
                        {
                            //Workaround to fix https://github.com/dotnet/maui/issues/22387
                            //Because of this iOS shows the image in landscape
                            //As a temporary workaround we use CompressCapturedPhoto to resize the image with SkiaSharp in portrait mode
                            //The native compression leads to an OutOfMemoryException
                    
                            var localFilePath = Path.Combine(FileSystem.CacheDirectory, photo.FileName);
                    
                            // The captured stream is copied into the cache directory under the
                            // photo's own file name; both streams are closed before compression
                            // starts, so the file is complete on disk.
                            await using (Stream sourceStream = await photo.OpenReadAsync())
                            await using (FileStream localFileStream = File.OpenWrite(localFilePath))
                            {
                                await sourceStream.CopyToAsync(localFileStream);
                            }
                            
                            // On iOS the compressor receives the local copy, not the original
                            // picker result.
                            compressedPhoto = AppMediaService.CompressCapturedPhoto(new FileResult(localFilePath));
                        }
                        else
                        {
                            // On other platforms the picker result is compressed directly, without
                            // a local copy.
                            compressedPhoto = AppMediaService.CompressCapturedPhoto(photo);
                        }
                    }
                    
                    List<FileResult> photos = new List<FileResult>();
                    // The photo != null guard gates both branches; with no photo neither runs, and
                    // the list stays empty with no error code.
                    if (photo != null && await TryCreateAttachment(compressedPhoto!))
                    {
                        photos.Add(compressedPhoto!);
                    }
                    else if (photo != null)
                    {
                        tcs.MediaErrorCode = MediaErrorCode.FileSize;
                    }
                    tcs.MediaFiles = photos;
                }
                catch (Exception)
                {
                   // Any capture or compression exception shows a single OK alert and leaves
                   // MediaFiles and MediaErrorCode at their defaults, since MediaFiles is assigned
                   // only at the end of the try block.
                   List<AlertButton> alertButtons = new List<AlertButton>
                   {
                       new AlertButton
                       {
                           ButtonName = IxroTraLocalization.Ok_AllCaps,
                           ButtonType = AlertButtonType.System
                       }
                   };

                    await AlertPopupService.DisplayAlertPoup(IxroTraLocalization.Alert_Dialog_Camera_UnSupported,
                        IxroTraLocalization.Alert_Dialog_Camera_UnSupported_Message, alertButtons);
                }
            }
            else
            {
                PermissionService.DisplayNeedPermissionDialog(IxroTraLocalization.Alert_Dialog_Permission_Camera,
                    IxroTraLocalization.Alert_Dialog_Permission_Camera_Message);
            }
        });

        // Returned after the main-thread callback; when permission or capture support is missing
        // it carries no files and no error code.
        return tcs;
    }

    /// <summary>
    /// Accepts a file only if its stream length is strictly below 10 × 1024 × 1024 = 10,485,760
    /// bytes, so a file of exactly 10,485,760 bytes is rejected. The stream is opened only to read
    /// its length and is disposed on return.
    /// </summary>
    private async Task<bool> TryCreateAttachment(FileResult pickedPhoto)
    {
        await using Stream stream = await pickedPhoto.OpenReadAsync();
        if (stream.Length < 10 * 1024 * 1024) // 10 MB
        {
            return true;
        }

        return false;
    }
}
