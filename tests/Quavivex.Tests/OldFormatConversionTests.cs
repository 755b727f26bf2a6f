/*
 * Builds data files in the older binary layout and checks that ReportService turns them into the
 * newer report files. WriteOldFile serializes old-model objects with a binder that renames their
 * types and assemblies and a surrogate that lays out Country and Currency lookups field by field,
 * so the file matches the older program's layout. ReportFolder first empties the data folder and
 * writes a report list naming the reports, because conversion and reading go by that list. Each
 * test runs ConvertReportsToNewFormat on one service and reads the result back through another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Quavivex.DAO.Bootstrappers;
using Quavivex.DAO.EntitiesXml;
using Quavivex.DataModel;
using Quavivex.DataModelOld.Converters;
using Quavivex.Services;
using Xunit;
using Old = Quavivex.DataModelOld;
using OldDictionaries = Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.Tests
{
    /// <summary>
    /// Old Report-*.dat files become .quavivex files at start.
    /// </summary>
    [Collection(ReportDataCollection.Name)]
    public class OldFormatConversionTests
    {
        /// <summary>
        /// Writes type names as the older program did, under Quavivex.DataModel (the reverse of
        /// Quavivex.DataModelOld's NamespaceResolver).
        /// </summary>
        private class OldNamesBinder : SerializationBinder
        {
            /// <summary>
            /// Both names come from plain string replacement of the DataModelOld prefix by
            /// DataModel. A type under the Dictionaries sub-namespace keeps that sub-namespace. The
            /// assembly-qualified names of generic arguments inside FullName are rewritten too,
            /// which the list test relies on. A type from another assembly, such as List itself,
            /// keeps its own assembly name.
            /// </summary>
            public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
            {
                assemblyName = serializedType.Assembly.FullName.Replace("Quavivex.DataModelOld", "Quavivex.DataModel");
                typeName = serializedType.FullName.Replace("Quavivex.DataModelOld", "Quavivex.DataModel");
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // This binder is only used by Serialize, which calls BindToName; reading back goes
                // through the program's own services.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Writes a lookup entry in the older program's own field layout: its class's fields
        /// unprefixed, Name and Id under DataModelDictionaryBase.
        /// </summary>
        private class OldLookupLayout : ISerializationSurrogate
        {
            public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
            {
                // DeclaredOnly on the base type takes just the properties declared by the object's
                // immediate base class. Each value is stored under the backing-field name of an
                // auto-property, with no class prefix, as the default layout names fields of the
                // object's own class.
                foreach (var property in obj.GetType().BaseType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    info.AddValue("<" + property.Name + ">k__BackingField", property.GetValue(obj));
                }
                // The object has to derive from DataModelDictionaryBase or this cast throws. Name
                // and Id are written with the base class name and a plus sign in front, the form
                // the default layout uses for a private field inherited from a base class.
                var lookup = (DataModel.Dictionaries.DataModelDictionaryBase)obj;
                info.AddValue("DataModelDictionaryBase+<Name>k__BackingField", lookup.Name);
                info.AddValue("DataModelDictionaryBase+<Id>k__BackingField", lookup.Id);
            }

            public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
            {
                // The surrogate is only handed to a formatter that serializes.
                throw new NotSupportedException();
            }
        }

        private static void WriteOldFile(string path, object graph)
        {
            // Only the two lookup types get the hand-made layout; everything else in the graph
            // keeps the default field layout and is only renamed by the binder.
            var surrogates = new SurrogateSelector();
            // The All state matches the BinaryFormatter's default context. A surrogate registered
            // under another state would not be found when this formatter serializes.
            var context = new StreamingContext(StreamingContextStates.All);
            surrogates.AddSurrogate(typeof(OldDictionaries.Country), context, new OldLookupLayout());
            surrogates.AddSurrogate(typeof(OldDictionaries.Currency), context, new OldLookupLayout());
            using (var stream = File.Create(path))
            {
                new BinaryFormatter { Binder = new OldNamesBinder(), SurrogateSelector = surrogates }.Serialize(stream, graph);
            }
        }

        /// <summary>
        /// The program's report folder holding the list of the given reports, as the older program
        /// left it.
        /// </summary>
        private static string ReportFolder(params string[] uIds)
        {
            // FreshDataFolder deletes and reinitializes the folder, so files from earlier tests
            // cannot reach the conversion.
            var folder = ReportServiceTests.FreshDataFolder();
            var reports = new List<ReportDao>();
            foreach (var uId in uIds)
            {
                // Each list entry carries only the UId and type id 0. The test writes the data
                // itself, separately, as Report-<UId>.dat.
                reports.Add(new ReportDao { UId = uId, ReportTypeId = 0 });
            }
            using (var writer = new StreamWriter(folder + new XmlBootstrapper().GetXmlReportsFileName()))
            {
                new XmlSerializer(typeof(List<ReportDao>)).Serialize(writer, reports);
            }
            return folder;
        }

        [Fact]
        public void OldReportConvertsAtStartAndReadsAsFormPFFiling()
        {
            var folder = ReportFolder("a1");
            var hedgeFund = new Old.HedgeFund
            {
                FundName = "Hedge One",
                FundType = OldDictionaries.FundType.HedgeFund,
                IsMultiStrategy = true,
                FundBaseCurrency = new OldDictionaries.Currency { Name = "United States Dollar", Id = 1 },
            };
            hedgeFund.LargestPositionExposuresFirstMonth = new[] { new Old.PositionExposure { NAV = 12.5m } };
            var equityFund = new Old.PrivateEquityFund
            {
                FundName = "Equity One",
                FundType = OldDictionaries.FundType.PrivateEquityFund,
                PortfolioCompanyDebtToEquityRatioAverage = 1.25m,
                InvestmentCountries = new[] { new Old.InvestmentCountries { Country = new OldDictionaries.Country { Name = "Germany", Id = 82 } } },
            };
            // The filing mixes plain values, a number that becomes unsigned, an array of firms, a
            // different fund subclass per entry, and lookups given only by name and Id, so the
            // conversion is checked on each kind.
            WriteOldFile(folder + "Report-a1.dat", new Old.FormPFFiling
            {
                FirmInfo = new Old.FirmInfo { LegalName = "Filer LLC", CRDNumber = 1234 },
                ReportingPeriodEndDate = new DateTime(2015, 12, 31),
                MainSignature = new Old.Signature { IndividualName = "Jane Roe", Firms = new[] { new Old.FirmInfo { LegalName = "Filer LLC" } } },
                Funds = new Old.PrivateFund[] { hedgeFund, equityFund },
            });

            // Conversion and reading use separate services, so the read comes from the converted
            // file on disk rather than from state left in the first service.
            new ReportService(new ReportDefinitionsService()).ConvertReportsToNewFormat();
            var filing = Assert.IsType<FormPFFiling>(new ReportService(new ReportDefinitionsService()).GetReportData("a1"));

            Assert.Equal("Filer LLC", filing.FirmInfo.LegalName);
            Assert.Equal(1234u, filing.FirmInfo.CRDNumber);
            Assert.Equal(new DateTime(2015, 12, 31), filing.ReportingPeriodEndDate);
            // The old signature holds an array of firms while the converted one holds a single
            // Firm; the test expects it to carry the legal name of that array's only entry.
            Assert.Equal("Filer LLC", filing.MainSignature.Firm.LegalName);
            var hedge = Assert.IsType<HedgeFund>(filing.Funds[0]);
            Assert.Equal("Hedge One", hedge.FundName);
            Assert.True(hedge.IsMultiStrategy);
            // The old lookups carried only a name and an Id, yet the converted ones are expected
            // to give ISO codes, so the conversion resolves them to the new model's lookups.
            Assert.Equal("USD", hedge.FundBaseCurrency.ISOCode);
            Assert.Equal(12.5m, hedge.LargestPositionExposuresFirstMonth[0].NAV);
            var equity = Assert.IsType<PrivateEquityFund>(filing.Funds[1]);
            Assert.Equal(1.25m, equity.PortfolioCompanyDebtToEquityRatioAverage);
            Assert.Equal("DEU", equity.InvestmentCountries[0].Country.ISO3Code);
        }

        [Fact]
        public void DatWithQuavivexBesideIsLeftAloneAndEmptyDatYieldsNoFile()
        {
            var folder = ReportFolder("b1", "b2");
            // b1's .dat holds a readable empty filing, so finding "{}" untouched afterwards shows
            // that an existing .quavivex file is kept in place of converting the .dat.
            WriteOldFile(folder + "Report-b1.dat", new Old.FormPFFiling());
            File.WriteAllText(folder + "Report-b1.quavivex", "{}");
            // A zero-byte .dat must neither stop the conversion run nor produce an output file.
            File.WriteAllText(folder + "Report-b2.dat", string.Empty);

            new ReportService(new ReportDefinitionsService()).ConvertReportsToNewFormat();

            Assert.Equal("{}", File.ReadAllText(folder + "Report-b1.quavivex"));
            Assert.False(File.Exists(folder + "Report-b2.quavivex"));
        }

        [Fact]
        public void OldTypeNameWithGenericArgumentsMapsToThisAssembly()
        {
            var path = Path.GetTempFileName();
            // The list's generic argument is an old-model type, so the binder writes a DataModel
            // name inside the brackets. Reading it back as List<Old.Fund> shows that BinaryService
            // maps such nested names to the old model's assembly.
            WriteOldFile(path, new List<Old.Fund> { new Old.Fund { FundName = "Listed" } });

            var funds = Assert.IsType<List<Old.Fund>>(BinaryService.GetReportData(path));

            Assert.Equal("Listed", funds[0].FundName);
        }
    }
}
