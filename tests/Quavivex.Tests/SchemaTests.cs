using System;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// The Form PF schema enums take every code of the lookup lists the user chooses from.
    /// </summary>
    public class SchemaTests
    {
        [Fact]
        public void EveryLookupCodeConvertsToItsSchemaEnum()
        {
            foreach (var country in Country.FormPFAllCountries)
            {
                Enum.Parse(typeof(CountryCodeType), country.ISO3Code);
            }
            foreach (var state in USState.States)
            {
                Enum.Parse(typeof(StateCodeType), state.Code);
            }
            foreach (var currency in Currency.FormPFAllCurrencies)
            {
                var code = currency.FormPFId.ToString().PadLeft(3, '0');
                Assert.Equal(code, Utility.GetXmlEnumAttributeValueFromEnum<CurrencyCodeType>(code).GetEnumAttribute());
            }
        }
    }
}
