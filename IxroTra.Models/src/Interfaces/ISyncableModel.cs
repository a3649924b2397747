namespace IxroTra.Models.Interfaces
{
    /// <summary>
    /// Marks a model that the sync processors pull from or push to the server.
    /// </summary>
    public interface ISyncableModel
    {
    }
}
