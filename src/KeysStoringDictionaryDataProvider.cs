using System;
using System.Collections.Generic;

namespace Valtanix.Data
{
	/// <summary>
	/// Data provider for a key-value store that can't list its keys,
	/// so it stores the list of saved keys under a key of its own.
	/// </summary>
	/// <see cref="IDictionaryContainerFormatter"/>
	public abstract class KeysStoringDictionaryDataProvider : IDataProvider
	{
		private const string KeysKey = "Valtanix.Data.Keys";

		/// <see cref="IDataProvider.IsAvailable"/>
		public abstract bool IsAvailable { get; }

		/// <see cref="IDataProvider.CanSave"/>
		public abstract void CanSave(Action<bool> callback);

		/// <summary>
		/// Saves all data, deletes keys the data no longer holds, then persists all.
		/// </summary>
		public void Save(IFormatter formatter, Action<bool> callback)
		{
			Dictionary<string, string> data = ((IDictionaryContainerFormatter)formatter).PullAllData();
			foreach(string key in GetKeys())
				if(!data.ContainsKey(key))
					DeleteKey(key);
			foreach(KeyValuePair<string, string> pair in data)
				SetString(pair.Key, pair.Value);
			SetString(KeysKey, string.Join("\n", data.Keys));
			PersistAll(callback);
		}

		/// <summary>
		/// Saves one key and adds it to the stored keys, then persists it.
		/// </summary>
		public void Save(string key, IFormatter formatter, Action<bool> callback)
		{
			SetString(key, ((IDictionaryContainerFormatter)formatter).PullData(key));
			List<string> keys = GetKeys();
			if(!keys.Contains(key))
			{
				keys.Add(key);
				SetString(KeysKey, string.Join("\n", keys));
				PersistKey(KeysKey, null);
			}
			PersistKey(key, callback);
		}

		/// <summary>
		/// Loads every stored key into <paramref name="formatter"/>.
		/// </summary>
		public void Load(IFormatter formatter, Action<bool> callback)
		{
			Dictionary<string, string> data = new Dictionary<string, string>();
			foreach(string key in GetKeys())
				data[key] = GetString(key);
			((IDictionaryContainerFormatter)formatter).PushAllData(data);
			if(callback != null)
				callback(true);
		}

		/// <summary>
		/// Loads one key into <paramref name="formatter"/>.
		/// </summary>
		public void Load(string key, IFormatter formatter, Action<bool> callback)
		{
			((IDictionaryContainerFormatter)formatter).PushData(key, GetString(key));
			if(callback != null)
				callback(true);
		}

		private List<string> GetKeys()
		{
			return new List<string>(GetString(KeysKey).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>Gets the stored value of <paramref name="key"/>.</summary>
		protected abstract string GetString(string key);

		/// <summary>Sets <paramref name="key"/> to <paramref name="value"/> in the store.</summary>
		protected abstract void SetString(string key, string value);

		/// <summary>Deletes <paramref name="key"/> from the store.</summary>
		protected abstract void DeleteKey(string key);

		/// <summary>Persists all changes, then executes callback.</summary>
		protected abstract void PersistAll(Action<bool> callback);

		/// <summary>Persists <paramref name="key"/>, then executes callback.</summary>
		protected abstract void PersistKey(string key, Action<bool> callback);
	}
}
