/*
 * A name-value pair attached to a log event. The three typed constructors store a string, a boxed
 * long or a boxed double in the one object-typed Value.
 */
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Analytics.Models
{
    [DataContract]
    public class Parameter
    {
        public Parameter()
        {
        }

        public Parameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public Parameter(string name, long value)
        {
            Name = name;
            Value = value;
        }

        public Parameter(string name, double value)
        {
            Name = name;
            Value = value;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public object Value { get; set; }
    }
}
