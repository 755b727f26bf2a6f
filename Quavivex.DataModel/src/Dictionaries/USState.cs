/*
 * Provides the fixed list of US states and territories, each with a two-letter code, a name and a
 * numeric Id, so that a stored Id can be resolved back to a full entry. Initialize looks an Id up
 * in States and copies code, name and Id onto the instance it is called on. Equality and hashing
 * depend on Code and Name only, so a filled-in copy equals the array entry it came from. Besides
 * the fifty states, the list includes the District of Columbia, Puerto Rico and the Virgin
 * Islands, 53 entries in all.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    /// <summary>
    /// US State
    /// </summary>
    [Serializable]
    public class USState : DataModelDictionaryBase
    {

        /// <summary>
        /// State code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Compares Code and Name with ordinal, null-safe string equality and ignores Id. For
        /// example, an instance with Code "NY" and Name "New York" equals the shared entry whatever
        /// Id it holds.
        /// </summary>
        protected bool Equals(USState other)
        {
            return string.Equals(Code, other.Code) && string.Equals(Name, other.Name);
        }


        /// <summary>
        /// Scans States linearly for the first entry with the given Id. Ids 1 to 52 follow the
        /// alphabetical order of the codes, and the Virgin Islands entry is appended as 53 after
        /// that run.
        /// </summary>
        public override void Initialize(int id)
        {
            var t = States.FirstOrDefault(x => x.Id == id);
            // An Id outside 1 to 53, including 0 or a negative value, leaves every field as it was
            // rather than clearing it or throwing.
            if (t == null) return;
            // Copies values onto this instance rather than holding a reference to the array entry,
            // so later changes to this object do not alter States.
            Name = t.Name;
            Code = t.Code;
            Id = t.Id;
        }

        /// <summary>
        /// Null yields false and the same reference yields true before any field is compared. The
        /// exact runtime type must match, so an instance of a class derived from USState never
        /// equals a plain USState; otherwise the check goes to the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((USState) obj);
        }

        /// <summary>
        /// Combines the hashes of the same two fields that Equals uses, so equal states always hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Code's hash is multiplied by 397 and XORed with Name's hash, with a null field
                // contributing 0. Unchecked makes the multiplication wrap on overflow, even under
                // checked compilation. String hash codes are not guaranteed stable across
                // processes, so the result suits in-memory use only.
                return ((Code != null ? Code.GetHashCode() : 0)*397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// The entries have no named fields, so they are reached only through this array: by Id via
        /// Initialize, or by scanning for a Code.
        /// </summary>
        public static USState[] States = new[]
        {
            new USState
            {
                // Each entry sets Code, Name and Id. Initialize resolves by Id, so renumbering an
                // entry changes which state an existing Id maps to.
                Code = "AK",
                Name = "Alaska",
                Id = 1
            },
            new USState
            {
                Code = "AL",
                Name = "Alabama",
                Id = 2
            },
            new USState
            {
                Code = "AR",
                Name = "Arkansas",
                Id = 3
            },
            new USState
            {
                Code = "AZ",
                Name = "Arizona",
                Id = 4
            },
            new USState
            {
                Code = "CA",
                Name = "California",
                Id = 5
            },
            new USState
            {
                Code = "CO",
                Name = "Colorado",
                Id = 6
            },
            new USState
            {
                Code = "CT",
                Name = "Connecticut",
                Id = 7
            },
            new USState
            {
                Code = "DC",
                Name = "District of Columbia",
                Id = 8
            },
            new USState
            {
                Code = "DE",
                Name = "Delaware",
                Id = 9
            },
            new USState
            {
                Code = "FL",
                Name = "Florida",
                Id = 10
            },
            new USState
            {
                Code = "GA",
                Name = "Georgia",
                Id = 11
            },
            new USState
            {
                Code = "HI",
                Name = "Hawaii",
                Id = 12
            },
            new USState
            {
                Code = "IA",
                Name = "Iowa",
                Id = 13
            },
            new USState
            {
                Code = "ID",
                Name = "Idaho",
                Id = 14
            },
            new USState
            {
                Code = "IL",
                Name = "Illinois",
                Id = 15
            },
            new USState
            {
                Code = "IN",
                Name = "Indiana",
                Id = 16
            },
            new USState
            {
                Code = "KS",
                Name = "Kansas",
                Id = 17
            },
            new USState
            {
                Code = "KY",
                Name = "Kentucky",
                Id = 18
            },
            new USState
            {
                Code = "LA",
                Name = "Louisiana",
                Id = 19
            },
            new USState
            {
                Code = "MA",
                Name = "Massachusetts",
                Id = 20
            },
            new USState
            {
                Code = "MD",
                Name = "Maryland",
                Id = 21
            },
            new USState
            {
                Code = "ME",
                Name = "Maine",
                Id = 22
            },
            new USState
            {
                Code = "MI",
                Name = "Michigan",
                Id = 23
            },
            new USState
            {
                Code = "MN",
                Name = "Minnesota",
                Id = 24
            },
            new USState
            {
                Code = "MO",
                Name = "Missouri",
                Id = 25
            },
            new USState
            {
                Code = "MS",
                Name = "Mississippi",
                Id = 26
            },
            new USState
            {
                Code = "MT",
                Name = "Montana",
                Id = 27
            },
            new USState
            {
                Code = "NC",
                Name = "North Carolina",
                Id = 28
            },
            new USState
            {
                Code = "ND",
                Name = "North Dakota",
                Id = 29
            },
            new USState
            {
                Code = "NE",
                Name = "Nebraska",
                Id = 30
            },
            new USState
            {
                Code = "NH",
                Name = "New Hampshire",
                Id = 31
            },
            new USState
            {
                Code = "NJ",
                Name = "New Jersey",
                Id = 32
            },
            new USState
            {
                Code = "NM",
                Name = "New Mexico",
                Id = 33
            },
            new USState
            {
                Code = "NV",
                Name = "Nevada",
                Id = 34
            },
            new USState
            {
                Code = "NY",
                Name = "New York",
                Id = 35
            },
            new USState
            {
                Code = "OH",
                Name = "Ohio",
                Id = 36
            },
            new USState
            {
                Code = "OK",
                Name = "Oklahoma",
                Id = 37
            },
            new USState
            {
                Code = "OR",
                Name = "Oregon",
                Id = 38
            },
            new USState
            {
                Code = "PA",
                Name = "Pennsylvania",
                Id = 39
            },
            new USState
            {
                Code = "PR",
                Name = "Puerto Rico",
                Id = 40
            },
            new USState
            {
                Code = "RI",
                Name = "Rhode Island",
                Id = 41
            },
            new USState
            {
                Code = "SC",
                Name = "South Carolina",
                Id = 42
            },
            new USState
            {
                Code = "SD",
                Name = "South Dakota",
                Id = 43
            },
            new USState
            {
                Code = "TN",
                Name = "Tennessee",
                Id = 44
            },
            new USState
            {
                Code = "TX",
                Name = "Texas",
                Id = 45
            },
            new USState
            {
                Code = "UT",
                Name = "Utah",
                Id = 46
            },
            new USState
            {
                Code = "VA",
                Name = "Virginia",
                Id = 47
            },
            new USState
            {
                Code = "VT",
                Name = "Vermont",
                Id = 48
            },
            new USState
            {
                Code = "WA",
                Name = "Washington",
                Id = 49
            },
            new USState
            {
                Code = "WI",
                Name = "Wisconsin",
                Id = 50
            },
            new USState
            {
                Code = "WV",
                Name = "West Virginia",
                Id = 51
            },
            new USState
            {
                Code = "WY",
                Name = "Wyoming",
                Id = 52
            },
            new USState
            {
                Code = "VI",
                Name = "Virgin Islands",
                Id = 53
            }
        };
    }
}
