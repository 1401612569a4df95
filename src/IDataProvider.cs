using System;

namespace Valtanix.Data
{
	/// <summary>
	/// Saves a formatter's data to a store and loads it back.
	/// </summary>
	public interface IDataProvider
	{
		/// <summary>
		/// Whether the provider can save or load.
		/// </summary>
		bool IsAvailable { get; }

		/// <summary>
		/// Executes callback with whether the provider can save.
		/// </summary>
		void CanSave(Action<bool> callback);

		/// <summary>
		/// Saves all data of <paramref name="formatter"/>.
		/// </summary>
		void Save(IFormatter formatter, Action<bool> callback);

		/// <summary>
		/// Saves one key of <paramref name="formatter"/>.
		/// </summary>
		void Save(string key, IFormatter formatter, Action<bool> callback);

		/// <summary>
		/// Loads all saved data into <paramref name="formatter"/>.
		/// </summary>
		void Load(IFormatter formatter, Action<bool> callback);

		/// <summary>
		/// Loads one saved key into <paramref name="formatter"/>.
		/// </summary>
		void Load(string key, IFormatter formatter, Action<bool> callback);
	}
}
