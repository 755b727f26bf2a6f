namespace Quavivex.DataModelOld
{
    using System;

    /// <summary>
    /// The hedge fund financing.
    /// </summary>
    [System.Serializable]
    public class HedgeFundFinancing
    {
        #region Fields

        /// <summary>
        /// Unsecured borrowing amount
        /// </summary>
        private MonthlyValue<ulong?> unsecuredBorrowingAmount;

        /// <summary>
        /// Unsecured borrowing US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> unsecuredBorrowingUSFinancialInstitutionPercent;

        /// <summary>
        /// Unsecured borrowing non US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> unsecuredBorrowingNonUSFinancialInstitutionPercent;

        /// <summary>
        /// Unsecured borrowing other US creditors percent
        /// </summary>
        private MonthlyValue<byte?> unsecuredBorrowingOtherUSCreditorsPercent;

        /// <summary>
        /// Unsecured borrowing other non US creditors percent
        /// </summary>
        private MonthlyValue<byte?> unsecuredBorrowingOtherNonUSCreditorsPercent;

        /// <summary>
        /// Secured borrowing prime brokerage amount
        /// </summary>
        private MonthlyValue<ulong?> securedBorrowingPrimeBrokerageAmount;

        /// <summary>
        /// Secured borrowing prime brokerage cash collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingPrimeBrokerageCashCollateralAmount;

        /// <summary>
        /// Secured borrowing prime brokerage securities collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingPrimeBrokerageSecuritiesCollateralAmount;

        /// <summary>
        /// Secured borrowing prime brokerage other collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingPrimeBrokerageOtherCollateralAmount;

        /// <summary>
        /// Secured borrowing prime brokerage US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingPrimeBrokerageUSFinancialInstitutionPercent;

        /// <summary>
        /// Secured borrowing prime brokerage non US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent;

        /// <summary>
        /// Secured borrowing prime brokerage other US creditors percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingPrimeBrokerageOtherUSCreditorsPercent;

        /// <summary>
        /// Secured borrowing prime brokerage other non US creditors percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingPrimeBrokerageOtherNonUSCreditorsPercent;

        /// <summary>
        /// Secured borrowing reverse repo amount
        /// </summary>
        private MonthlyValue<ulong?> securedBorrowingReverseRepoAmount;

        /// <summary>
        /// Secured borrowing reverse repo cash collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingReverseRepoCashCollateralAmount;

        /// <summary>
        /// Secured borrowing reverse repo securities collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingReverseRepoSecuritiesCollateralAmount;

        /// <summary>
        /// Secured borrowing reverse repo other collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingReverseRepoOtherCollateralAmount;

        /// <summary>
        /// Secured borrowing reverse repo US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingReverseRepoUSFinancialInstitutionPercent;

        /// <summary>
        /// Secured borrowing reverse repo non US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingReverseRepoNonUSFinancialInstitutionPercent;

        /// <summary>
        /// Secured borrowing reverse repo other US creditors percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingReverseRepoOtherUSCreditorsPercent;

        /// <summary>
        /// Secured borrowing reverse repo other non US creditors percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingReverseRepoOtherNonUSCreditorsPercent;

        /// <summary>
        /// Secured borrowing other amount
        /// </summary>
        private MonthlyValue<ulong?> securedBorrowingOtherAmount;

        /// <summary>
        /// Secured borrowing other cash collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingOtherCashCollateralAmount;

        /// <summary>
        /// Secured borrowing other securities collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingOtherSecuritiesCollateralAmount;

        /// <summary>
        /// Secured borrowing other other collateral amount
        /// </summary>
        private MonthlyValue<long?> securedBorrowingOtherOtherCollateralAmount;

        /// <summary>
        /// Secured borrowing other US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingOtherUSFinancialInstitutionPercent;

        /// <summary>
        /// Secured borrowing other non US financial institution percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingOtherNonUSFinancialInstitutionPercent;

        /// <summary>
        /// Secured borrowing other other US creditors percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingOtherOtherUSCreditorsPercent;

        /// <summary>
        /// The secured borrowing other other non US creditors percent
        /// </summary>
        private MonthlyValue<byte?> securedBorrowingOtherOtherNonUSCreditorsPercent;

        /// <summary>
        /// Total financing amount available
        /// </summary>
        private decimal totalFinancingAmountAvailable;

        /// <summary>
        /// Total financing amount in liquidity period
        /// </summary>
        private LiquidityPeriodThresholdDecimalValue[] totalFinancingAmountInLiquidityPeriod;

        /// <summary>
        /// Major financial institution creditors amounts
        /// </summary>
        private MajorFinancialInstitutionsCreditorsDollarAmount[] majorFinancialInstitutionsCreditorsDollarAmount;

        #endregion

        /// <summary>
        /// Gets or sets unsecured borrowing amount
        /// </summary>
        public MonthlyValue<ulong?> UnsecuredBorrowingAmount
        {
            get
            {
                // Borrowing amounts use ulong? and cannot be negative, while the collateral
                // amounts below use long? and can be. A null container means the section was not
                // supplied.
                return this.unsecuredBorrowingAmount;
            }

            set
            {
                this.unsecuredBorrowingAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets unsecured borrowing US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> UnsecuredBorrowingUSFinancialInstitutionPercent
        {
            get
            {
                return this.unsecuredBorrowingUSFinancialInstitutionPercent;
            }

            set
            {
                // The four creditor percentages for unsecured borrowing are separate bytes from 0
                // to 255. Nothing here makes them sum to 100 for any month.
                this.unsecuredBorrowingUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets unsecured borrowing non US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> UnsecuredBorrowingNonUSFinancialInstitutionPercent
        {
            get
            {
                return this.unsecuredBorrowingNonUSFinancialInstitutionPercent;
            }

            set
            {
                this.unsecuredBorrowingNonUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets unsecured borrowing other US creditors percent
        /// </summary>
        public MonthlyValue<byte?> UnsecuredBorrowingOtherUSCreditorsPercent
        {
            get
            {
                return this.unsecuredBorrowingOtherUSCreditorsPercent;
            }

            set
            {
                this.unsecuredBorrowingOtherUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets unsecured borrowing other non US creditors percent
        /// </summary>
        public MonthlyValue<byte?> UnsecuredBorrowingOtherNonUSCreditorsPercent
        {
            get
            {
                return this.unsecuredBorrowingOtherNonUSCreditorsPercent;
            }

            set
            {
                this.unsecuredBorrowingOtherNonUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage amount
        /// </summary>
        public MonthlyValue<ulong?> SecuredBorrowingPrimeBrokerageAmount
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageAmount;
            }

            set
            {
                // This amount is unsigned. The cash, securities and other collateral amounts for
                // the same lender type are signed and are not checked against it.
                this.securedBorrowingPrimeBrokerageAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage cash collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingPrimeBrokerageCashCollateralAmount
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageCashCollateralAmount;
            }

            set
            {
                // Collateral amounts are signed (long?), so a negative value can be stored.
                // Nothing here ties them to the borrowing amount.
                this.securedBorrowingPrimeBrokerageCashCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage securities collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageSecuritiesCollateralAmount;
            }

            set
            {
                this.securedBorrowingPrimeBrokerageSecuritiesCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage other collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingPrimeBrokerageOtherCollateralAmount
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageOtherCollateralAmount;
            }

            set
            {
                this.securedBorrowingPrimeBrokerageOtherCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageUSFinancialInstitutionPercent;
            }

            set
            {
                // This is one of four creditor percentages for prime brokerage, each a byte from 0
                // to 255, with no sum or range check.
                this.securedBorrowingPrimeBrokerageUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage non US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent;
            }

            set
            {
                this.securedBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage other US creditors percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageOtherUSCreditorsPercent;
            }

            set
            {
                this.securedBorrowingPrimeBrokerageOtherUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing prime brokerage other non US creditors percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent
        {
            get
            {
                return this.securedBorrowingPrimeBrokerageOtherNonUSCreditorsPercent;
            }

            set
            {
                this.securedBorrowingPrimeBrokerageOtherNonUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo amount
        /// </summary>
        public MonthlyValue<ulong?> SecuredBorrowingReverseRepoAmount
        {
            get
            {
                return this.securedBorrowingReverseRepoAmount;
            }

            set
            {
                // Reverse repo has the same layout as prime brokerage: an unsigned amount, three
                // signed collateral amounts and four byte percentages.
                this.securedBorrowingReverseRepoAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo cash collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingReverseRepoCashCollateralAmount
        {
            get
            {
                return this.securedBorrowingReverseRepoCashCollateralAmount;
            }

            set
            {
                // This is signed, so negative values are accepted. No relation to the reverse repo
                // amount is enforced.
                this.securedBorrowingReverseRepoCashCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo securities collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingReverseRepoSecuritiesCollateralAmount
        {
            get
            {
                return this.securedBorrowingReverseRepoSecuritiesCollateralAmount;
            }

            set
            {
                this.securedBorrowingReverseRepoSecuritiesCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo other collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingReverseRepoOtherCollateralAmount
        {
            get
            {
                return this.securedBorrowingReverseRepoOtherCollateralAmount;
            }

            set
            {
                this.securedBorrowingReverseRepoOtherCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingReverseRepoUSFinancialInstitutionPercent
        {
            get
            {
                return this.securedBorrowingReverseRepoUSFinancialInstitutionPercent;
            }

            set
            {
                // This is a byte from 0 to 255. Nothing checks that the four reverse repo
                // percentages total 100.
                this.securedBorrowingReverseRepoUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo non US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent
        {
            get
            {
                return this.securedBorrowingReverseRepoNonUSFinancialInstitutionPercent;
            }

            set
            {
                this.securedBorrowingReverseRepoNonUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo other US creditors percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingReverseRepoOtherUSCreditorsPercent
        {
            get
            {
                return this.securedBorrowingReverseRepoOtherUSCreditorsPercent;
            }

            set
            {
                this.securedBorrowingReverseRepoOtherUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing reverse repo other non US creditors percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent
        {
            get
            {
                return this.securedBorrowingReverseRepoOtherNonUSCreditorsPercent;
            }

            set
            {
                this.securedBorrowingReverseRepoOtherNonUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other amount
        /// </summary>
        public MonthlyValue<ulong?> SecuredBorrowingOtherAmount
        {
            get
            {
                return this.securedBorrowingOtherAmount;
            }

            set
            {
                // "Other" secured borrowing has the same layout as the other lender types. That is
                // why some names contain "OtherOther": the lender type is "Other" and the
                // collateral or creditor category is also "Other".
                this.securedBorrowingOtherAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other cash collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingOtherCashCollateralAmount
        {
            get
            {
                return this.securedBorrowingOtherCashCollateralAmount;
            }

            set
            {
                this.securedBorrowingOtherCashCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other securities collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingOtherSecuritiesCollateralAmount
        {
            get
            {
                return this.securedBorrowingOtherSecuritiesCollateralAmount;
            }

            set
            {
                this.securedBorrowingOtherSecuritiesCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other other collateral amount
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingOtherOtherCollateralAmount
        {
            get
            {
                return this.securedBorrowingOtherOtherCollateralAmount;
            }

            set
            {
                // This is the "other" collateral category within the "other" secured borrowing
                // type. The value is signed.
                this.securedBorrowingOtherOtherCollateralAmount = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingOtherUSFinancialInstitutionPercent
        {
            get
            {
                return this.securedBorrowingOtherUSFinancialInstitutionPercent;
            }

            set
            {
                this.securedBorrowingOtherUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other non US financial institution percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingOtherNonUSFinancialInstitutionPercent
        {
            get
            {
                return this.securedBorrowingOtherNonUSFinancialInstitutionPercent;
            }

            set
            {
                this.securedBorrowingOtherNonUSFinancialInstitutionPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other other US creditors percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingOtherOtherUSCreditorsPercent
        {
            get
            {
                return this.securedBorrowingOtherOtherUSCreditorsPercent;
            }

            set
            {
                // This is the "other US creditors" share within "other" secured borrowing. It is a
                // byte with no range check.
                this.securedBorrowingOtherOtherUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets secured borrowing other other non US creditors percent
        /// </summary>
        public MonthlyValue<byte?> SecuredBorrowingOtherOtherNonUSCreditorsPercent
        {
            get
            {
                return this.securedBorrowingOtherOtherNonUSCreditorsPercent;
            }

            set
            {
                this.securedBorrowingOtherOtherNonUSCreditorsPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets total financing amount available
        /// </summary>
        public decimal TotalFinancingAmountAvailable
        {
            get
            {
                // Unlike the monthly values, this is a plain decimal, so it cannot be null. A fund
                // that never set it reads 0, which looks the same as a reported zero.
                return this.totalFinancingAmountAvailable;
            }

            set
            {
                this.totalFinancingAmountAvailable = value;
            }
        }

        /// <summary>
        /// Gets or sets total financing amount in liquidity period
        /// </summary>
        public LiquidityPeriodThresholdDecimalValue[] TotalFinancingAmountInLiquidityPeriod
        {
            get
            {
                return this.totalFinancingAmountInLiquidityPeriod;
            }

            set
            {
                // The array is stored by reference without copying. Nothing here checks the order,
                // duplicates or totals of the entries.
                this.totalFinancingAmountInLiquidityPeriod = value;
            }
        }

        /// <summary>
        /// Gets or sets major financial institution creditors amounts
        /// </summary>
        public MajorFinancialInstitutionsCreditorsDollarAmount[] MajorFinancialInstitutionsCreditorsDollarAmount
        {
            get
            {
                return this.majorFinancialInstitutionsCreditorsDollarAmount;
            }

            set
            {
                // The array is stored by reference. Null and an empty array stay different states.
                this.majorFinancialInstitutionsCreditorsDollarAmount = value;
            }
        }
    }
}
