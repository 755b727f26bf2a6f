/*
 * Converts between a derivative's parts and one identifier string. The Identifier getter joins
 * exchange MIC, product code, type and subtype letters, expiry and strike. The setter checks a
 * string against a pattern and splits it back into those parts. IsEmpty starts true and is cleared
 * only by a successful assignment; while it is set, the getter returns null.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Enums;

namespace Quavivex.DataModel
{
    [Serializable]
    public class AlternativeInstrumentIdentifier
    {
        private bool _isEmpty = true;

        public bool IsEmpty
        {
            get => _isEmpty;
            set
            {
                _isEmpty = value;
            }
        }

        public Market Exchange { get; set; }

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
                    return null;

                var sb = new StringBuilder();
                // With no Exchange, or one whose Name is null, the getter returns an empty string
                // rather than null.
                if (!DataModelDictionaryBase.IsNullOrEmpty(Exchange))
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
                        default:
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
                        default:
                            break;
                    }
                    sb.Append(Expiry.ToString("yyyy-MM-dd"));
                    // A strike of 12.50 gives "12.5", 100 gives "100", and 1.234567 rounds to
                    // "1.23457".
                    sb.Append(Strike == 0 ? "0" : Strike.ToString("0.#####", CultureInfo.InvariantCulture));
                }
                return sb.ToString();
            }
            set
            {
                // Accepts 5 to 16 leading characters, a type letter O or F, a subtype letter P, C
                // or F in either case, a yyyy-MM-dd date, then up to 14 digits with up to 5
                // decimals. Any other value only sets IsEmpty.
                if (string.IsNullOrWhiteSpace(value) ||
                    !Regex.IsMatch(value, "^(.{5,16}[OoFf]{1}[PpCcFf]{1}\\d{4}-\\d{2}-\\d{2}[0-9]{1,14}(\\.[0-9]{0,5})?)?$"))
                {
                    IsEmpty = true;
                    return;
                }
                
                // Exchange becomes null when no listed market has the first four characters as its
                // MIC.
                Exchange = Market.Markets.FirstOrDefault(x => x.MIC.Equals(value.Substring(0, 4)));

                Regex pattern = new Regex("\\d\\d\\d\\d-\\d\\d-\\d\\d");
                Match match = pattern.Match(value);
                // A month of 13 passes the pattern but makes ParseExact throw; IsEmpty is then
                // unchanged while Exchange has already been replaced.
                Expiry = DateTime.ParseExact(match.Value, "yyyy-MM-dd", null);

                var derivativeSubTypeCharacter = value.Substring(match.Index - 1, 1);
                var derivativeTypeCharacter = value.Substring(match.Index - 2, 1);

                switch (derivativeSubTypeCharacter)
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

                switch (derivativeTypeCharacter)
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

                // A length of match.Index - 6 covers everything between the four-character MIC and
                // the type letter. For "ABCDXYOC" followed by a date and "12.5", the date starts
                // at 8, so ProductCode is "XY", the type O sits at 6 and the subtype C at 7.
                ProductCode = value.Substring(4, match.Index - 3 - 4 + 1);
                // Everything after the ten-character date is the strike, "12.5" in that example,
                // parsed with invariant culture.
                var strikeString = value.Substring(match.Index + 10, value.Length - match.Index - 10);
                Strike = decimal.Parse(strikeString, CultureInfo.InvariantCulture);

                IsEmpty = false;
            }
        }
    }
}
