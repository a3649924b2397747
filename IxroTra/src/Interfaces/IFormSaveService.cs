/*
 * Contract that saves a form held in a MemoryStream under a document Guid and returns a string.
 */
using System;
using System.IO;
namespace IxroTra.Interfaces
{
    public interface IFormSaveService
    {
        String SaveForm(MemoryStream fileStream, Guid documentId);
    }
}
