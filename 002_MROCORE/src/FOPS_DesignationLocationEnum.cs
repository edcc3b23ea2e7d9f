namespace MRO.CORE
{
	/// <summary>
	/// The designation locations under the name the FOPS rows use.
	/// </summary>
	public class FOPS_DesignationLocationEnum : DesignationLocationEnum
	{
	}
}
