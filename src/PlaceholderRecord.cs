/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace TypeDef
{
    public class PlaceholderRecord
    {
    }
}
