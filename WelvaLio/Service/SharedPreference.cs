/*
 * Stores string preferences in a dictionary that the constructor loads once from a JSON file, and
 * writes the whole file back after each change. Create and Delete save at once, while Read,
 * HasKey, Keys and Count only look at memory, so later changes to the file by others are not seen
 * by this instance. The assembly attribute registers the class with the Xamarin.Forms
 * DependencyService.
 */
using Newtonsoft.Json;
using Telrerix.XamarinForm.Portable.Interface;
using WelvaLio.Interface;
using WelvaLio.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;

[assembly: Dependency(typeof(SharedPreference))]

namespace WelvaLio.Service
{
    // Preferences kept in a JSON file: WELVALIO_PREFERENCES, or WelvaLio/preferences.json in the user's local data folder.
    public class SharedPreference : ISharedPreference, INgSharedPreference
    {
        private readonly string path;
        private readonly Dictionary<string, string> values;

        public SharedPreference()
        {
            path = Environment.GetEnvironmentVariable("WELVALIO_PREFERENCES")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WelvaLio", "preferences.json");
            values = File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }

        public void Create(string key, string value)
        {
            values[key] = value;
            Save();
        }

        public string Read(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        public bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public List<string> Keys()
        {
            return values.Keys.ToList();
        }

        /// <summary>
        /// Returns the removed value, or null if the key was absent, and rewrites the file only
        /// when something was actually removed.
        /// </summary>
        public string Delete(string key)
        {
            string value = Read(key);
            if (values.Remove(key))
                Save();
            return value;
        }

        public int Count()
        {
            return values.Count;
        }

        private void Save()
        {
            // Creates the folder on the first save, so WriteAllText does not fail when it is
            // missing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
        }
    }
}
