using System.Collections.Generic;

namespace Valtanix.Data
{
	/// <summary>
	/// Side of a dictionary formatter that a data provider uses.
	/// </summary>
	public interface IDictionaryContainerFormatter
	{
		/// <summary>
		/// Hands in all loaded data.
		/// </summary>
		void PushAllData(Dictionary<string, string> data);

		/// <summary>
		/// Hands in the loaded value of one key.
		/// </summary>
		void PushData(string key, string value);

		/// <summary>
		/// Takes all data to save.
		/// </summary>
		Dictionary<string, string> PullAllData();

		/// <summary>
		/// Takes the value of one key to save.
		/// </summary>
		string PullData(string key);
	}
}
