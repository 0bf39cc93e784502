/*
 * A named analytics event with an array of parameters. It can be built directly or through the
 * nested Builder, which collects parameters in a list and copies them into an array when Build is
 * called. A name is required: the constructor and SetName both reject null, so a Builder whose
 * name was never set throws ArgumentNullException from Build.
 */
using CyleRa.Compete.Services.Analytics.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace CyleRa.Compete.Services.Analytics.Models
{
    [DataContract]
    public class LogEvent : Event
    {
        public LogEvent()
        {
        }

        public LogEvent(string name, params Parameter[] parameters)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            // Parameters may be null or empty. A call that passes no extra arguments gets an empty
            // array from params.
            Parameters = parameters;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Parameter[] Parameters { get; set; }

        public class Builder
        {
            public Builder()
            {
                name = null;
                parameters = new List<Parameter>();
            }

            public LogEvent Build()
            {
                return new LogEvent(name, parameters.ToArray());
            }

            public Builder SetName(string name)
            {
                this.name = name ?? throw new ArgumentNullException(nameof(name));
                return this;
            }

            public Builder AddParameter(Parameter parameter)
            {
                // Null is not rejected here and ends up in the built array.
                parameters.Add(parameter);
                return this;
            }

            public Builder AddParameter(string name, string value)
            {
                return AddParameter(new Parameter(name, value));
            }

            public Builder AddParameter(string name, long value)
            {
                return AddParameter(new Parameter(name, value));
            }

            public Builder AddParameter(string name, double value)
            {
                return AddParameter(new Parameter(name, value));
            }

            protected string name;

            protected IList<Parameter> parameters;
        }
    }
}
