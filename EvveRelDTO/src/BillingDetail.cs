// Ignore Spelling: Dto

namespace EvveRelDTO
{
    /// <summary>
    /// One billing line amount, tagged with a Type string and a Guid Id.
    /// </summary>
    public class BillingDetail
    {
        public Guid Id { get; set; }
        public decimal Amount { get; set; }
        public string Type { get; set; }
    }
}
