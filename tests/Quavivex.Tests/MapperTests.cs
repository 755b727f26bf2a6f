using Quavivex.DataMappers.ViewModelMappers;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// Answering a choice question writes the chosen dictionary entry into the filing and reads it
    /// back, through the mapper calls the question view models make.
    /// </summary>
    public class MapperTests
    {
        [Fact]
        public void ChoiceAnswerIsStoredInFilingAndReadBack()
        {
            var filing = new FormPFFiling();
            IPropertyMapper mapper = new DictionaryPropertyMapper("FilingType", typeof(FormPFFiling));

            mapper.MapViewModelToModel(filing, filing, FilingType.Final.Id);

            Assert.Equal(FilingType.Final, filing.FilingType);
            Assert.Equal(FilingType.Final, mapper.MapModelToViewModel(filing, filing));
        }
    }
}
