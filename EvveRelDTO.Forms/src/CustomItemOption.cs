/*
 * One entry of a template's CustomFieldValidations list: a value, its description and a
 * UserDefinedNumber.
 */
namespace EvveRelDTO
{
    public class CustomItemOption
    {
        public string UserDefinedNumber { get; set; }
        public string FieldValue { get; set; }
        public string FieldDescription { get; set; }
    }
}
