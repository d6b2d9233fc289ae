namespace MELVIFEN.ConfigTable
{
    /// <summary>
    /// What ConfigTableHelper keeps for each table type: the ConfigContext of that type.
    /// </summary>
    public interface IConfigContext
    {
    }
}
