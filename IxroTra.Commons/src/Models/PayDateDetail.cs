/*
 * Pairs a pay type name with the hours worked, held as a double.
 */
namespace IxroTra.Commons.Models;

public class PayDateDetail
{	public string PayType {  get; set; }
	public double HoursWorked { get; set; }

	public PayDateDetail(string payType, double hrsWorked)
	{
		PayType = payType;
		HoursWorked = hrsWorked;
	}
}
