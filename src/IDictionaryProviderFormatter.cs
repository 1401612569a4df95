using System.Collections.Generic;

namespace Valtanix.Data
{
	/// <summary>
	/// Formatter that keeps string data by key.
	/// </summary>
	public interface IDictionaryProviderFormatter
	{
		/// <summary>
		/// Replaces all data with <paramref name="data"/>.
		/// </summary>
		void SetAllData(Dictionary<string, string> data);

		/// <summary>
		/// Sets <paramref name="key"/> to <paramref name="value"/>.
		/// </summary>
		void SetData(string key, string value);

		/// <summary>
		/// Gets all data.
		/// </summary>
		Dictionary<string, string> GetAllData();

		/// <summary>
		/// Gets the value of <paramref name="key"/>, or null if it is missing.
		/// </summary>
		string GetData(string key);
	}
}
