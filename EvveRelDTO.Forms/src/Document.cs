/*
 * Document metadata on a work order, held in public fields rather than properties.
 */
using System;

namespace EvveRelDTO
{
    public class Document : BaseDto
    {
        public string Filename;
        public string Description;
        public DateTime CreateDateTime;
        public Guid WorkOrderId;
    }
}
