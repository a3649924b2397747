/*
 * Same shape as PayDateDetail: a pay type name paired with hours worked as a double.
 */
namespace IxroTra.Commons.Models;

public class PayTypeDetail
{	public string PayType {  get; set; }
	public double HoursWorked { get; set; }

	public PayTypeDetail(string payType, double hrsWorked)
	{
		PayType = payType;
		HoursWorked = hrsWorked;
	}
}
