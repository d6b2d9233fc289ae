/*
 * Declares the one member that config table types share: an unsigned integer Key.
 */
namespace MELVIFEN.ConfigTable
{
    public interface IConfigTable
    {
        uint Key { get; }
    }
}
