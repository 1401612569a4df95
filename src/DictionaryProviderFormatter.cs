using System.Collections.Generic;
using Polenter.Serialization;

namespace Valtanix.Data
{
	/// <summary>
	/// Dictionary provider formatter.
	/// Provides cache methods required for sharpSerializer 
	/// for content serialization.
	/// </summary>
	///<see cref="IFormatter"/>
	///<see cref="IDictionaryProviderFormatter"/>
	public class DictionaryProviderFormatter : IDictionaryProviderFormatter, IFormatter
	{

		/// <summary>
		/// <see cref="Dictionary&lt;string, string&gt;"/>
		/// </summary>
		protected Dictionary<string, string> cache = new Dictionary<string, string>();

		/// <summary>
		/// <see cref="IDictionaryProviderFormatter.SetAllData"/>
		/// </summary>
		public void SetAllData(Dictionary<string, string> data)
		{
			// Keeps the caller's dictionary as the cache; passing null makes later reads and
			// writes throw.
			cache = data;
		}

		/// <summary>
		/// <see cref="IDictionaryProviderFormatter.SetData"/>
		/// </summary>
		public void SetData(string key, string value)
		{
			cache[key] = value;
		}

		/// <summary>
		/// <see cref="IDictionaryProviderFormatter.GetAllData"/>
		/// </summary>
		public Dictionary<string, string> GetAllData()
		{
			// Returns the live cache, so the serializer and any caller see and change the same
			// table.
			return cache;
		}

		/// <summary>
		/// <see cref="IDictionaryProviderFormatter.GetData"/>
		/// </summary>
		public string GetData(string key)
		{
			string data;
			// A missing key leaves data at null rather than throwing.
			cache.TryGetValue(key, out data);
			return data;
		}

	}
}
