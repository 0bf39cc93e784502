using System;
using System.Runtime.Serialization;

namespace CyleRa.Mobile.GeoData.Model
{
    [DataContract]
    public class StateProvince : IComparable<StateProvince>
    {
        [DataMember]
        public string StateProvinceName{get;set;}

        /// <summary>
        /// Name is a snapshot of StateProvinceName in order to support more easily databinding from XAML
        /// </summary>
        public string Name
        {
            get
            {
                return StateProvinceName;
            }
        }

        [DataMember]
        public string StateProvinceCode { get; set; }

        /// <summary>
        /// Code is a snapshot of StateProvinceCode in order to support more easily databinding from XAML
        /// </summary>
        public string Code
        {
            get { return StateProvinceCode; }
        }

        /// <summary>
        /// Internal yet still serialized, because DataContract serialization reads non-public
        /// members marked DataMember.
        /// </summary>
        [DataMember]
        internal string CountryCode { get; set; }

        /// <summary>
        /// Overridden Equals which just compares StateProvince instance members to determine equality
        /// </summary>
        /// <param name="obj">object to compare to</param>
        public override bool Equals(object obj)
        {
            if(obj is StateProvince)
            {
                StateProvince objCast = (StateProvince)obj;
                // CountryCode also takes part, so matching name and code under different countries
                // stay unequal. The comparison ignores case, and two nulls count as equal.
                return string.Equals(this.Name, objCast.Name, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(this.Code,objCast.Code, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(this.CountryCode, objCast.CountryCode, StringComparison.OrdinalIgnoreCase);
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
            result = (31 * result) + (this.Code == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.Code));
            // Each step multiplies by 31 before adding the next field, so the order Name, Code,
            // CountryCode matters and a swapped pair usually hashes differently. A null field adds
            // 0.
            result = (31 * result) + (this.CountryCode == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(this.CountryCode));
            return result;
        }

        public int CompareTo(StateProvince other)
        {
            // Sorts by name only in the current culture, ignoring Code and CountryCode, so
            // provinces with one name in different countries compare as 0 yet are not Equal. A
            // null other sorts first.
            return String.Compare(this.Name, other?.Name, StringComparison.CurrentCulture);
        }
    }
}
