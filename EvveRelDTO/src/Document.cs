/*
 * A document tied to a work order by WorkOrderId; Filename, Description, CreateDateTime and
 * WorkOrderId are public fields, not properties.
 */
using System;

namespace EvveRelDTO
{
    public class Document : BaseDto

    {

        public string Filename, Description;

        public DateTime CreateDateTime;

        public Guid WorkOrderId;

        public bool FormTemplate { get; set; }



    }
}
