using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class AssetsFund
    {
        public FundType FundType { get; set; }

        /// <summary>
        /// Regulatory assets under management for fund, based on article 15 of Directive
        /// </summary>
        public ulong RegulatoryAssetsUnderManagement { get; set; }

        public long NetAssetsUnderManagement { get; set; }
    }
}
