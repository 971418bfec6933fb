/*
 * Declares Placeholder, an empty public class with no members.
 */
namespace Pelmetra.Models
{
    public class Placeholder
    {
    }
}
