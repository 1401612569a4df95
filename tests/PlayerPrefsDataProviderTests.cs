/*
 * These tests save formatter data through PlayerPrefsDataProvider and load it back on fresh
 * provider instances, so each result comes from PlayerPrefs rather than from provider state. All
 * tests share the static PlayerPrefs store, and each uses its own keys so one test's writes can't
 * change another's results. A separate test checks the formatter's overwrite and missing-key
 * behaviour.
 */
using System.Collections.Generic;
using UnityEngine;
using Valtanix.Data;
using Xunit;

// One class: the stand-in's prefs are static and shared.
public class PlayerPrefsDataProviderTests
{
	[Fact]
	public void FormatterOverwritesAndGivesNullForMissingKey()
	{
		DictionaryProviderFormatter formatter = new DictionaryProviderFormatter();
		formatter.SetAllData(new Dictionary<string, string> { { "a", "1" } });
		formatter.SetData("a", "2");
		Assert.Equal("2", formatter.GetData("a"));
		Assert.Null(formatter.GetData("missing"));
	}

	[Fact]
	public void SavesAllAndLoadsBackDeletingDroppedKeys()
	{
		IDataProvider provider = new PlayerPrefsDataProvider();
		DictionaryContainerFormatter saved = new DictionaryContainerFormatter();
		saved.SetData("player", "Ann");
		saved.SetData("score", "120");
		bool? canSave = null, done = null;
		provider.CanSave(ok => canSave = ok);
		provider.Save(saved, ok => done = ok);
		// The assert needs both callbacks to have run by this point and to have passed true.
		Assert.True(provider.IsAvailable && canSave == true && done == true);

		DictionaryContainerFormatter loaded = new DictionaryContainerFormatter();
		new PlayerPrefsDataProvider().Load(loaded, null);
		Assert.Equal(saved.GetAllData(), loaded.GetAllData());

		saved.SetAllData(new Dictionary<string, string> { { "player", "Bo" } });
		provider.Save(saved, null);
		// PlayerPrefs.GetString returns "" for a missing key, so "" here shows that re-saving
		// without "score" deleted it.
		Assert.Equal("", PlayerPrefs.GetString("score"));
		loaded = new DictionaryContainerFormatter();
		new PlayerPrefsDataProvider().Load(loaded, null);
		// Null rather than "" shows the load never handed "score" to the formatter.
		Assert.Null(loaded.GetData("score"));
		Assert.Equal("Bo", loaded.GetData("player"));
	}

	[Fact]
	public void SavesAndLoadsOneKey()
	{
		DictionaryContainerFormatter saved = new DictionaryContainerFormatter();
		saved.SetData("level", "3");
		saved.SetData("unsaved", "x");
		bool? done = null;
		// Only "level" is saved; "unsaved" stays in the formatter, which the assert at 336 checks.
		new PlayerPrefsDataProvider().Save("level", saved, ok => done = ok);
		Assert.True(done);

		DictionaryContainerFormatter loaded = new DictionaryContainerFormatter();
		new PlayerPrefsDataProvider().Load("level", loaded, null);
		Assert.Equal("3", loaded.GetData("level"));

		// The key joins the stored list, so loading all finds it too.
		loaded = new DictionaryContainerFormatter();
		new PlayerPrefsDataProvider().Load(loaded, null);
		Assert.Equal("3", loaded.GetData("level"));
		Assert.Null(loaded.GetData("unsaved"));
	}
}
