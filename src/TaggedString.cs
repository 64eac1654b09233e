/*
 * Pairs a string with a tag of any type; ToString yields only Value, so shown text hides Tag.
 */
namespace Agilent.ChemStation.Tools.OLDataManager
{
    internal struct TaggedString<T>
    {
        internal T Tag;
        internal string Value;

        internal TaggedString(T tag, string value)
        {
            Tag = tag;
            Value = value;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
