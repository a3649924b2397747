/*
 * Contract that compresses a list of files to JPEG, and compresses a single captured photo.
 */
using Microsoft.Maui.Storage;
using System.Collections.Generic;

namespace IxroTra.Interfaces
{
    public interface IMediaService
    {
        public List<FileResult> CompressToJpeg(List<FileResult> files);

        public FileResult CompressCapturedPhoto(FileResult file);
    }
}
