/*
 * Holds one name and string value pair, set either through the constructor or the properties.
 */
namespace Core
{
    public class Field
    {
        public Field()
        {
        }

        public Field(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
