/*
 * Declares a class with no fields, properties or methods of its own.
 */
namespace Core
{
    public class EmptyParamQuery
    {
    }
}
