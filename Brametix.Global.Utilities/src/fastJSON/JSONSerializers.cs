/*
 * Defines delegates for string serialize and deserialize functions, plus Getters, a struct pairing
 * a member name, getter and type.
 */
namespace fastJSON
{
    using System;

    public delegate string Serialize(object data);
    public delegate object Deserialize(string data);

    internal struct Getters
    {
        public string Name;
        public Reflection.GenericGetter Getter;
        public Type propertyType;
    }
}
