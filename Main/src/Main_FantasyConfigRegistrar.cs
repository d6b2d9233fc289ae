/*
 * Provides the database-name and scene-type lookups for AssemblyManifest. Each method returns a
 * new, empty dictionary on every call, so this assembly adds no entries.
 */
#pragma warning disable CS9113
#pragma warning disable CS8625
using Fantasy.Assembly;
using System.Collections.Generic;
namespace Fantasy.Generated;
internal sealed partial class Main_FantasyConfigRegistrar : IFantasyConfigRegistrar
{
    public Dictionary<string, int> GetDatabaseNameDictionary()
    {
        var databaseNameDictionary = new Dictionary<string, int>();
        return databaseNameDictionary;
    }
    public Dictionary<string, int> GetSceneTypeDictionary()
    {
        var sceneTypeDictionary = new Dictionary<string, int>();
        return sceneTypeDictionary;
    }
}
