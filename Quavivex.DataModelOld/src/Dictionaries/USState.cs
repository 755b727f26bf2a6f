/*
 * Holds the US states plus DC, Puerto Rico and the Virgin Islands, each with a two-letter postal
 * Code, a name and an Id, and fills an object from that list by Id. Initialize copies values out
 * of the matching shared entry, so the caller's object is its own copy. Equals and GetHashCode use
 * Code and Name only.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable()]
    public class USState : DataModelDictionaryBase
    {
        /// <summary>
        /// Ids 1 to 52 follow the alphabetical order of Code, with DC between CT and DE. VI is
        /// appended last as Id 53, outside that order, so neither Id nor array position sorts by
        /// Code. Ids are the stored keys, so renumbering an entry changes which state an existing
        /// Id loads.
        /// </summary>
        public static USState[] States = new USState[]
        {
            new USState(){Code="AK",Name="Alaska",Id=1},
            new USState(){Code="AL",Name="Alabama",Id=2},
            new USState(){Code="AR",Name="Arkansas",Id=3},
            new USState(){Code="AZ",Name="Arizona",Id=4},
            new USState(){Code="CA",Name="California",Id=5},
            new USState(){Code="CO",Name="Colorado",Id=6},
            new USState(){Code="CT",Name="Connecticut",Id=7},
            new USState(){Code="DC",Name="District of Columbia",Id=8},
            new USState(){Code="DE",Name="Delaware",Id=9},
            new USState(){Code="FL",Name="Florida",Id=10},
            new USState(){Code="GA",Name="Georgia",Id=11},
            new USState(){Code="HI",Name="Hawaii",Id=12},
            new USState(){Code="IA",Name="Iowa",Id=13},
            new USState(){Code="ID",Name="Idaho",Id=14},
            new USState(){Code="IL",Name="Illinois",Id=15},
            new USState(){Code="IN",Name="Indiana",Id=16},
            new USState(){Code="KS",Name="Kansas",Id=17},
            new USState(){Code="KY",Name="Kentucky",Id=18},
            new USState(){Code="LA",Name="Louisiana",Id=19},
            new USState(){Code="MA",Name="Massachusetts",Id=20},
            new USState(){Code="MD",Name="Maryland",Id=21},
            new USState(){Code="ME",Name="Maine",Id=22},
            new USState(){Code="MI",Name="Michigan",Id=23},
            new USState(){Code="MN",Name="Minnesota",Id=24},
            new USState(){Code="MO",Name="Missouri",Id=25},
            new USState(){Code="MS",Name="Mississippi",Id=26},
            new USState(){Code="MT",Name="Montana",Id=27},
            new USState(){Code="NC",Name="North Carolina",Id=28},
            new USState(){Code="ND",Name="North Dakota",Id=29},
            new USState(){Code="NE",Name="Nebraska",Id=30},
            new USState(){Code="NH",Name="New Hampshire",Id=31},
            new USState(){Code="NJ",Name="New Jersey",Id=32},
            new USState(){Code="NM",Name="New Mexico",Id=33},
            new USState(){Code="NV",Name="Nevada",Id=34},
            new USState(){Code="NY",Name="New York",Id=35},
            new USState(){Code="OH",Name="Ohio",Id=36},
            new USState(){Code="OK",Name="Oklahoma",Id=37},
            new USState(){Code="OR",Name="Oregon",Id=38},
            new USState(){Code="PA",Name="Pennsylvania",Id=39},
            new USState(){Code="PR",Name="Puerto Rico",Id=40},
            new USState(){Code="RI",Name="Rhode Island",Id=41},
            new USState(){Code="SC",Name="South Carolina",Id=42},
            new USState(){Code="SD",Name="South Dakota",Id=43},
            new USState(){Code="TN",Name="Tennessee",Id=44},
            new USState(){Code="TX",Name="Texas",Id=45},
            new USState(){Code="UT",Name="Utah",Id=46},
            new USState(){Code="VA",Name="Virginia",Id=47},
            new USState(){Code="VT",Name="Vermont",Id=48},
            new USState(){Code="WA",Name="Washington",Id=49},
            new USState(){Code="WI",Name="Wisconsin",Id=50},
            new USState(){Code="WV",Name="West Virginia",Id=51},
            new USState(){Code="WY",Name="Wyoming",Id=52},
            new USState(){Code="VI",Name="Virgin Islands",Id=53},
        };

        public string Code { get; set; }

        /// <summary>
        /// Ordinal comparison of Code and Name, with null matching null. Id is not compared, so an
        /// object with the right Code and Name equals the entry whatever its Id.
        /// </summary>
        protected bool Equals(USState other)
        {
            return string.Equals(Code, other.Code) && string.Equals(Name, other.Name);
        }

        /// <summary>
        /// Linear scan over the 53 entries. For example, Initialize(35) sets Name "New York" and
        /// Code "NY". An Id outside 1 to 53 returns early and leaves the object as it was.
        /// </summary>
        public override void Initialize(int id)
        {
            var source = States.FirstOrDefault(x => x.Id == id);
            if(source == null)
            {
                return;
            }

            Name = source.Name;
            Code = source.Code;
            Id = source.Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((USState)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same two fields as Equals, so equal states hash alike; unchecked lets
                // the multiply by 397 wrap on overflow.
                return ((Code != null ? Code.GetHashCode() : 0) * 397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }
    }
}
