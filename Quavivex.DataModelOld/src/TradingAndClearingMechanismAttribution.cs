using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): SecuritiesTradedOTCRatio
    /// </summary>
    [Serializable]
    public class TradingAndClearingMechanismAttribution
    {
        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _securitiesTradedOTCRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _securitiesTradedExchangeRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _derivativesTradedOTCRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _derivativesTradedExchangeRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _derivativesTradedCCPClearedRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _derivativesTradedBilaterallyClearedRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _repoTradedCCPClearedRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _repoTradedBilaterallyClearedRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _repoTradedTriPartyRepoRatio;

        /// <summary>
        /// Item details of 21.Trading and Clearing Mechanisms.
        /// </summary>
        private decimal? _otherTransactionPercent;

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): SecuritiesTradedOTCRatio
        /// </summary>
        public decimal? SecuritiesTradedOTCRatio { get => _securitiesTradedOTCRatio; set => _securitiesTradedOTCRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): SecuritiesTradedExchangeRatio
        /// </summary>
        public decimal? SecuritiesTradedExchangeRatio { get => _securitiesTradedExchangeRatio; set => _securitiesTradedExchangeRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): DerivativesTradedOTCRatio
        /// </summary>
        public decimal? DerivativesTradedOTCRatio { get => _derivativesTradedOTCRatio; set => _derivativesTradedOTCRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): DerivativesTradedExchangeRatio
        /// </summary>
        public decimal? DerivativesTradedExchangeRatio { get => _derivativesTradedExchangeRatio; set => _derivativesTradedExchangeRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): DerivativesTradedCCPClearedRatio
        /// </summary>
        public decimal? DerivativesTradedCCPClearedRatio { get => _derivativesTradedCCPClearedRatio; set => _derivativesTradedCCPClearedRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): DerivativesTradedBilaterallyClearedRatio
        /// </summary>
        public decimal? DerivativesTradedBilaterallyClearedRatio { get => _derivativesTradedBilaterallyClearedRatio; set => _derivativesTradedBilaterallyClearedRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): RepoTradedCCPClearedRatio
        /// </summary>
        public decimal? RepoTradedCCPClearedRatio { get => _repoTradedCCPClearedRatio; set => _repoTradedCCPClearedRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): RepoTradedBilaterallyClearedRatio
        /// </summary>
        public decimal? RepoTradedBilaterallyClearedRatio { get => _repoTradedBilaterallyClearedRatio; set => _repoTradedBilaterallyClearedRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): RepoTradedTriPartyRepoRatio
        /// </summary>
        public decimal? RepoTradedTriPartyRepoRatio { get => _repoTradedTriPartyRepoRatio; set => _repoTradedTriPartyRepoRatio = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 21.Trading and Clearing Mechanisms (Item Details): OtherTransactionPercent
        /// </summary>
        public decimal? OtherTransactionPercent { get => _otherTransactionPercent; set => _otherTransactionPercent = value; }
    }
}
