// Stand-in for the SharpSerializer library, which the package registry doesn't serve:
// the formatters import its namespace and call nothing from it.
namespace Polenter.Serialization
{
	public class SharpSerializer
	{
	}
}
