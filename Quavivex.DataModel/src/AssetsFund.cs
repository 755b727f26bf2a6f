/*
 * Pairs a FundType with regulatory assets under management, which is unsigned, and net assets
 * under management, a signed long that may be negative.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class AssetsFund
    {
        public FundType FundType { get; set; }

        public ulong RegulatoryAssetsUnderManagement { get; set; }

        public long NetAssetsUnderManagement { get; set; }
    }
}
