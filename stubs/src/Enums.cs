// Stand-in for the payroll host library (RConnect/Addison): not the vendor's code.
namespace RConnect.Definitions.Enums
{
	public enum OpenMode
	{
		Generate = 1
	}

	public enum RCDefAction
	{
		NONE
	}
}
