using UnityEngine;
using System;

namespace Valtanix.Data
{
	/// <summary>
	/// Player prefs data provider.
	/// </summary>
	public class PlayerPrefsDataProvider : KeysStoringDictionaryDataProvider
	{
		/// <summary>
		/// <see cref="PlayerPrefsDataProvider"/> constructor.
		/// </summary>
		public PlayerPrefsDataProvider()
		{

		}

		/// <summary>
		/// Checks if provider can save or load.
		/// </summary>
		/// <see cref="IDataProvider.IsAvailable"/>
		public override bool IsAvailable
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Player prefs can always save.
		/// Executes callback with true.
		/// </summary>
		/// <see cref="IDataProvider.CanSave"/>
		public override void CanSave(Action<bool> callback)
		{
			if(callback != null)
				callback(true);
		}

		#region KeysStoringDictionaryDataProvider methods

		/// <summary>
		/// Retrieves string from player prefs by specific key.
		/// </summary>
		/// <param name="key">Passing key to get value by.</param>
		/// <returns>Value.</returns>
		protected override string GetString(string key)
		{
			// Unity returns an empty string for a missing key, so absent and empty values look the
			// same here.
			return PlayerPrefs.GetString(key);
		}

		/// <summary>
		/// Sets <value>key</value> to a specific <value>value</value> in a player prefs.
		/// </summary>
		/// <param name="key">Passing key to set value to.</param>
		/// <param name="value">Passing value to assign to a key.</param>
		protected override void SetString(string key, string value)
		{
			// The value only changes in memory; it reaches disk when PersistAll or PersistKey
			// calls Save.
			PlayerPrefs.SetString(key, value);
		}

		/// <summary>
		/// Deletes <value>key</value> from player prefs.
		/// </summary>
		/// <param name="key">Passing key to delete.</param>
		protected override void DeleteKey(string key)
		{
			// Deleting a key that does not exist is allowed; the removal is written to disk on the
			// next save.
			PlayerPrefs.DeleteKey(key);
		}

		/// <summary>
		/// Persists all <see cref="UnityEngine.PlayerPrefs"/>.
		/// Operation executes synchronously.
		/// Callbacks executes instantly.
		/// </summary>
		/// <param name="callback">Callback to execute after all preferences were 
		/// successfully persisted.</param>
		protected override void PersistAll(Action<bool> callback)
		{

			// Save writes every pending preference synchronously, so the callback below runs only
			// after the write.
			PlayerPrefs.Save();

			// Success is always reported; a failed write is not passed to the callback.
			if(callback != null)
				callback(true);
		}

		/// <summary>
		/// Persists one key of <see cref="UnityEngine.PlayerPrefs"/> by specific
		/// <param name="key">key</param>.
		/// 
		/// Because PlayerPrefs has no method to persist by specified key,
		/// this method invokes <see cref="PersistAll"/> method.
		/// 
		/// Operation executes synchronously.
		/// 
		/// Callbacks executes instantly.
		/// </summary>
		/// <param name="key">Key to persist</param>
		/// <param name="callback">Callback to execute after all preferences were 
		/// successfully persisted.</param>
		protected override void PersistKey(String key, Action<bool> callback)
		{
			// Unity cannot save a single key, so this writes every pending change, not just this
			// key.
			PersistAll (callback);
		}

		#endregion
	}
}
