/*
 * Builds two lookup tables from names to integer ids, one for databases and one for scene types,
 * and creates a fresh dictionary on every call.
 */
using Fantasy.Assembly;
using System.Collections.Generic;
using Fantasy;
using Fantasy.Database;
#pragma warning disable CS8625
#pragma warning disable CS0219

namespace Fantasy.Generated
{
    sealed class Entity_FantasyConfigRegistrar : IFantasyConfigRegistrar
    {
        public Dictionary<string, int> GetDatabaseNameDictionary()
        {
            var databaseNameDictionary = new Dictionary<string, int>();
            // The id 0 equals DatabaseName.Fantasy_main; Add throws if the same key is added
            // twice.
            databaseNameDictionary.Add("fantasy_main", 0);
            return databaseNameDictionary;
        }

        public Dictionary<string, int> GetSceneTypeDictionary()
        {
            var sceneTypeDictionary = new Dictionary<string, int>();
            // These ids equal the SceneType constants, so "Gate" maps to 3, as SceneType.Gate
            // does.
            sceneTypeDictionary.Add("Authentication", 1);
            sceneTypeDictionary.Add("Addressable", 2);
            sceneTypeDictionary.Add("Gate", 3);
            sceneTypeDictionary.Add("Game", 4);
            sceneTypeDictionary.Add("Social", 5);
            sceneTypeDictionary.Add("Map", 6);
            return sceneTypeDictionary;
        }
    }
}
