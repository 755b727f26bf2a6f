/*
 * Encodes a listed derivative as one string and parses such strings back. The Identifier getter
 * joins market code, product code, a type letter, a subtype letter, the expiry as yyyy-MM-dd and
 * the strike, and the setter checks a string with a regex and splits it back into those fields.
 * IsEmpty starts true and is set false only by a successful parse; while true the getter returns
 * null.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Quavivex.DataModelOld.Dictionaries;
using Quavivex.DataModelOld.Enums;
using System.Linq;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class AlternativeInstrumentIdentifier
    {
        private bool _isEmpty = true;

        public bool IsEmpty
        {
            get
            {
                return _isEmpty;
            }
            set
            {
                _isEmpty = value;
            }
        }

        public Quavivex.DataModel.Dictionaries.Market Exchange { get; set; }

        public string ProductCode { get; set; }

        public DerivativeType DerivativeType { get; set; }

        public DerivativeSubType DerivativeSubType { get; set; }

        public DateTime Expiry { get; set; }

        public decimal Strike { get; set; }

        public string Identifier
        {
            get
            {
                if (IsEmpty)
                {
                    return null;
                }

                var sb = new StringBuilder();

                // Without an Exchange nothing is appended, so a non-empty identifier with no
                // market yields an empty string rather than null.
                if (!Quavivex.DataModel.Dictionaries.DataModelDictionaryBase.IsNullOrEmpty(Exchange))
                {
                    sb.Append(Exchange.MIC);
                    sb.Append(ProductCode);

                    switch (DerivativeType)
                    {
                        case DerivativeType.Future:
                            sb.Append("F");
                            break;
                        case DerivativeType.Option:
                            sb.Append("O");
                            break;
                    }

                    switch (DerivativeSubType)
                    {
                        case DerivativeSubType.Call:
                            sb.Append("C");
                            break;
                        case DerivativeSubType.Put:
                            sb.Append("P");
                            break;
                        case DerivativeSubType.Futures:
                            sb.Append("F");
                            break;
                    }

                    sb.Append(Expiry.ToString("yyyy-MM-dd"));
                    // Strike prints with at most five decimals and no trailing zeros, so 12.50
                    // becomes "12.5" and zero becomes "0".
                    sb.Append(Strike == 0 ? "0" : Strike.ToString("0.#####", CultureInfo.InvariantCulture));
                }

                return sb.ToString();
            }
            set
            {
                // On a rejected value only IsEmpty changes and the other fields keep what they
                // held. The pattern wants 5 to 16 leading characters, one of O/F, one of P/C/F, a
                // dash-separated date, up to 14 integer digits and up to five decimals.
                if (string.IsNullOrWhiteSpace(value) || !Regex.IsMatch(value, "^(.{5,16}[OoFf]{1}[PpCcFf]{1}\\d{4}-\\d{2}-\\d{2}[0-9]{1,14}(\\.[0-9]{0,5})?)?$"))
                {
                    IsEmpty = true;
                    return;
                }

                // The first four characters are taken as the market code.
                Exchange = Market.Markets.FirstOrDefault(x => x.MIC.Equals(value.Substring(0, 4)));

                var regEx = new Regex("\\d\\d\\d\\d-\\d\\d-\\d\\d");
                var match = regEx.Match(value);

                Expiry = DateTime.ParseExact(match.Value, "yyyy-MM-dd", null);

                // Type and subtype letters sit just before the first date-shaped match: for
                // "ABCDXYZOC" followed by the date the match starts at 9, so the subtype is at 8
                // ('C') and the type at 7 ('O').
                var subTypeString = value.Substring(match.Index - 1, 1);
                var typeString = value.Substring(match.Index - 2, 1);

                switch (subTypeString)
                {
                    case "C":
                    case "c":
                        DerivativeSubType = DerivativeSubType.Call;
                        break;
                    case "P":
                    case "p":
                        DerivativeSubType = DerivativeSubType.Put;
                        break;
                    case "F":
                    case "f":
                        DerivativeSubType = DerivativeSubType.Futures;
                        break;
                }

                switch (typeString)
                {
                    case "O":
                    case "o":
                        DerivativeType = DerivativeType.Option;
                        break;
                    case "F":
                    case "f":
                        DerivativeType = DerivativeType.Future;
                        break;
                }

                // The length works out to match.Index - 6, the span between the four-character
                // market code and the two letters: 9 - 6 = 3 gives "XYZ".
                ProductCode = value.Substring(4, match.Index - 3 - 4 + 1);
                // Everything after the ten-character date is the strike, parsed with the invariant
                // culture so '.' is always the decimal point.
                string g = value.Substring(match.Index + 10, value.Length - match.Index - 10);
                Strike = decimal.Parse(g, CultureInfo.InvariantCulture);
                IsEmpty = false;
            }
        }
    }
}
