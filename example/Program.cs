using System;
using Valtanix.Data;

// Saves the key=value pairs given on the command line to PlayerPrefs, loads them back and prints them.
DictionaryContainerFormatter formatter = new DictionaryContainerFormatter();
foreach(string arg in args)
{
	string[] pair = arg.Split('=', 2);
	formatter.SetData(pair[0], pair.Length > 1 ? pair[1] : "");
}

IDataProvider provider = new PlayerPrefsDataProvider();
provider.CanSave(canSave =>
{
	if(canSave)
		provider.Save(formatter, saved => Console.WriteLine(saved ? "Saved." : "Not saved."));
});

DictionaryContainerFormatter loaded = new DictionaryContainerFormatter();
provider.Load(loaded, null);
foreach(var pair in loaded.GetAllData())
	Console.WriteLine(pair.Key + "=" + pair.Value);
