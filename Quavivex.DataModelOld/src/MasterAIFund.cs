using System;
using System.Linq;
using Quavivex.DataModelOld.Dictionaries;


namespace Quavivex.DataModelOld
{
    /// <summary>
    /// A master fund holding the ISO country code from 
    /// Quavivex.DataModelOld.Dictionaries.Country and the nca code.
    /// </summary>
    [Serializable]
    public class MasterAIFund
    {
        /// <summary>
        /// Field names are part of the serialized form, so renaming a private field breaks reading
        /// stored data.
        /// </summary>
        private String _name;
        /// <summary>
        /// Holds a Country value, so this property serializes and compares as that dictionary type,
        /// not as a free string.
        /// </summary>
        private Country _masterFundCountry;
        /// <summary>
        /// Kept as a plain string with no check here, so any code, empty or null, is stored as
        /// given.
        /// </summary>
        private String _masterFundNCACode;

        /// <summary>
        /// The master fund name for the child level.
        /// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The country of the master fund.
        /// </summary>
        public Country MasterFundCountry
        {
            get { return _masterFundCountry; }
            set { _masterFundCountry = value; }
        }



        /// <summary>
        /// The master fund nca code.
        /// </summary>
        public String MasterFundNCACode
        {
            get { return _masterFundNCACode; }
            set { _masterFundNCACode = value; }
        }


    }
}
