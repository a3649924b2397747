/*
 * Adds to the base post state the identifier of the entity whose posting state this event reports.
 */
namespace IxroTra.Commons.Models
{
    public class EntityPostStateChanged : BasePostStateChanged
    {
        public EntityItemIdentifier ItemIdentifier
        {
            get;
        }

        public EntityPostStateChanged(bool isPosting, bool hasError, EntityItemIdentifier itemIdentifier) : base(isPosting, hasError)
        {
            ItemIdentifier = itemIdentifier;
        }
    }
}
