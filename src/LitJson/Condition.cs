/*
 * An internal enum of five conditions: in array, in object, property, value and not a property.
 */
namespace LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
