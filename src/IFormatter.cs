namespace Valtanix.Data
{
	/// <summary>
	/// Formatter that a data provider saves from and loads into.
	/// </summary>
	public interface IFormatter
	{
	}
}
