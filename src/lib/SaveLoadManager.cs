using System;
using System.IO;
using Newtonsoft.Json;

namespace lib
{
    /// <summary>
    /// Keeps each save as a JSON file named after its key in SaveFolder.
    /// </summary>
    public class SaveLoadManager
    {
        public static readonly SaveLoadManager Instance = new SaveLoadManager();

        public string SaveFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Games", "saves");

        /// <summary>
        /// Overwrites target's fields with what was saved under key; leaves it alone when nothing
        /// was.
        /// </summary>
        public void Load(string key, object target)
        {
            string path = Path.Combine(SaveFolder, key + ".json");
            if (File.Exists(path))
            {
                JsonConvert.PopulateObject(File.ReadAllText(path), target, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            }
        }

        public void Save(string key, object data)
        {
            Directory.CreateDirectory(SaveFolder);
            File.WriteAllText(Path.Combine(SaveFolder, key + ".json"), JsonConvert.SerializeObject(data));
        }
    }
}
