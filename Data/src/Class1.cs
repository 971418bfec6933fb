/*
 * Declares an empty class, Class1, that has no members or behavior.
 */
namespace Data
{
    public class Class1
    {
    }
}
