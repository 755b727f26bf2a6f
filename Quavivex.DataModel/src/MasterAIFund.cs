/*
 * A plain serializable record with no logic of its own, holding a master fund's name, its country
 * and its NCA code string.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region MasterAIFund

    [Serializable]
    public  class MasterAIFund
    {
        #region Properties

        public string Name { get; set; }

        public Country MasterFundCountry { get; set; }

        public string MasterFundNCACode { get; set; }

        #endregion
    }

    #endregion
}
