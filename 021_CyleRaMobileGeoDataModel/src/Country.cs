using System;
using System.Runtime.Serialization;

namespace CyleRa.Mobile.GeoData.Model
{
    /// <summary>
    /// Only the DataMember properties are serialized; Name and Code are read-only views over them.
    /// </summary>
    [DataContract]
    public class Country : IComparable<Country>
    {
        [DataMember]
        public string CountryName { get; set; }

        /// <summary>
        /// Name is a snapshot of CountryName in order to support more easily databinding from XAML
        /// </summary>
        public string Name
        {
            get { return CountryName; }
        }

        [DataMember]
        public string CountryCode { get; set; }

        /// <summary>
        /// Code is a snapshot of CountryCode in order to support more easily databinding from XAML
        /// </summary>
        public string Code
        {
            get { return CountryCode; }
        }

        /// <summary>
        /// Overridden Equals which just compares Country instance members to determine equality
        /// </summary>
        /// <param name="obj">object to compare to</param>
        public override bool Equals(object obj)
        {
            if (obj is Country)
            {
                Country objCast = (Country)obj;
                // Name and Code both match ignoring case, so "us" and "US" are equal; two nulls
                // count as equal.
                return String.Equals(this.Name, objCast.Name, StringComparison.OrdinalIgnoreCase) &&
                    String.Equals(this.Code, objCast.Code, StringComparison.OrdinalIgnoreCase);
            }
            else
                return false;
        }

        /// <summary>
        /// Overridden GetHashCode which ensures two equal instances return the same hashcode
        /// </summary>
        public override int GetHashCode()
        {
            var result = this.Name == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name);
            // Multiplying by 31 keeps Name and Code from being interchangeable, so swapping the
            // two values usually changes the hash. Overflow wraps silently in the default
            // unchecked context.
            result = (31 * result) + (this.Code == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.Code));
            return result;
        }

        public int CompareTo(Country other)
        {
            // Culture-aware ordering by name only, so two countries with the same name but
            // different codes compare as 0 while Equals is false. A null other sorts first: any
            // non-null name compares greater than null.
            return String.Compare(this.Name, other?.Name, StringComparison.CurrentCulture);
        }
    }
}
