using Polenter.Serialization;
using System.Collections.Generic;
using UnityEngine;

namespace Valtanix.Data
{
	/// <summary>
	/// Dictionary container formatter.
	/// Provides required methods for serialization.
	/// </summary>
	public class DictionaryContainerFormatter : DictionaryProviderFormatter, IDictionaryContainerFormatter
	{

		/// <summary>
		/// <see cref="IDictionaryContainerFormatter.PushAllData"/>
		/// </summary>
		void IDictionaryContainerFormatter.PushAllData(Dictionary<string, string> data)
		{
			// The dictionary is taken as the cache itself, not copied, so later changes by the
			// caller show up in stored data.
			SetAllData(data);
		}

		/// <summary>
		/// <see cref="IDictionaryContainerFormatter.PushData"/>
		/// </summary>
		void IDictionaryContainerFormatter.PushData(string key, string value)
		{
			// Adds the key or overwrites an existing value for it.
			SetData(key, value);
		}

		/// <summary>
		/// <see cref="IDictionaryContainerFormatter.PullAllData"/>
		/// </summary>
		Dictionary<string, string> IDictionaryContainerFormatter.PullAllData()
		{
			return GetAllData();
		}

		/// <summary>
		/// <see cref="IDictionaryContainerFormatter.PullData"/>
		/// </summary>
		string IDictionaryContainerFormatter.PullData(string key)
		{
			return GetData(key);
		}

	}
}
