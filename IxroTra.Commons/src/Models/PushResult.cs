/*
 * Holds the outcome of a push as a type and a message; CollectErrors combines two outcomes and
 * returns the current one when both succeeded.
 */
using IxroTra.Commons.Enums;

namespace IxroTra.Commons.Models
{
    public class PushResult
    {
        public PushResultType PushResultType { get; set; }

        public string Message { get; set; }

        public bool IsSucceeded()
        {
            return PushResultType == PushResultType.Succeeded;
        }

        public PushResult CollectErrors(PushResult b)
        {
            if (this.IsSucceeded() && b.IsSucceeded())
            {
                return this;
            }

            // Only failed sides add text, so if only b failed the result is b.Message alone, and
            // if both failed it reads "A; B".
            var messages = (this.IsSucceeded() ? "" : Message + "; ") +
                        (b.IsSucceeded() ? "" : b.Message);

            return new PushResult
            {
                PushResultType = PushResultType.Failed,
                Message = messages
            };
        }
    }
}
