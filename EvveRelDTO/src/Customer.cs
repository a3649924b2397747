namespace EvveRelDTO
{
    /// <summary>
    /// Customer on a work order; CustomerCostCenter extends it with the cost centers it may use.
    /// </summary>
    public class Customer : BaseDto
    {
        public string CompanyCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public bool AllCostCenterFlag { get; set; }
        public string CustomerEmail { get; set; }
    }
}
