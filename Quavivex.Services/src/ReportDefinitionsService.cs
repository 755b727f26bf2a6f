/*
 * Loads every report definition XML supplied by the bootstrapper once, at construction, and keeps
 * the result in memory keyed by report type. Each file is deserialized into DAO entities, and its
 * sections are converted recursively into data-model sections with parent links. The root sections
 * are then sorted by Order, and the converted definition is stored under a ReportDefinitionKey.
 * After construction, lookups only read the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Quavivex.DAO.Bootstrappers;
using Quavivex.DataModel.Report.ReportDefinition;

namespace Quavivex.Services
{
    public class ReportDefinitionsService
    {
        private readonly IXmlBootstrapper _xmlBootstrapper;
        private readonly Dictionary<ReportDefinitionKey, ReportDefinition> _reportDefinitions = new Dictionary<ReportDefinitionKey, ReportDefinition>();

        public ReportDefinitionsService(IXmlBootstrapper xmlBootstrapper = null)
        {
            _xmlBootstrapper = xmlBootstrapper ?? new XmlBootstrapper();
            // The bootstrapper is initialized before its readers are requested in
            // InitialiseReportDefinitions. Any deserialization error escapes the constructor, so
            // no half-built service is returned.
            _xmlBootstrapper.Initialize();
            InitialiseReportDefinitions();
        }

        private void InitialiseReportDefinitions()
        {
            var reportDefinitionDaos = getDAOReportDefinitions();
            foreach (var ReportDefinitionDao in reportDefinitionDaos)
            {
                var sections = new List<Section>();
                foreach (var sectionDao in ReportDefinitionDao.Sections)
                {
                    var section = sectionDao.DAOToDataModel();
                    populateChildSections(section, sectionDao);

                    sections.Add(section);
                }

                // Only root sections are sorted, ascending by Order; child sections keep the order
                // they have in the XML. List.Sort is not stable, so roots that share an Order
                // value may come out in any order.
                Comparison<Section> sectionComparer = (s1, s2) => s1.Order - s2.Order;
                sections.Sort(sectionComparer);

                var reportDefinition = ReportDefinitionDao.DAOToDataModel();
                reportDefinition.RootSections = sections;

                var key = new ReportDefinitionKey
                {
                    ReportType = reportDefinition.ReportType
                };

                // Add throws if two definitions produce equal keys, which aborts construction.
                _reportDefinitions.Add(key, reportDefinition);
            }
        }

        private void populateChildSections(Section section, DAO.EntitiesXml.Section sectionDAO)
        {
            // Leaf sections end with ChildSections set to null rather than to an empty list, so
            // callers must check for null before iterating.
            section.ChildSections = null;
            if (sectionDAO.Sections == null || !sectionDAO.Sections.Any())
            {
                return;
            }

            section.ChildSections = new List<Section>();
            foreach (var ChildSectionDao in sectionDAO.Sections)
            {
                var childSection = ChildSectionDao.DAOToDataModel();
                // Parent is assigned before the recursive call, so every level of the tree links
                // back to the converted object that holds it.
                childSection.Parent = section;
                populateChildSections(childSection, ChildSectionDao);

                section.ChildSections.Add(childSection);
            }
        }

        internal List<DAO.EntitiesXml.ReportDefinition> getDAOReportDefinitions()
        {
            var serializer = new XmlSerializer(typeof(DAO.EntitiesXml.ReportDefinition));

            var reportDefinitionDaos = new List<DAO.EntitiesXml.ReportDefinition>();
            foreach (var reader in _xmlBootstrapper.GetXmlReportDefinitionReaders())
            {
                // Each reader is disposed right after its single document is read, including when
                // Deserialize throws.
                using (reader)
                {
                    reportDefinitionDaos.Add((DAO.EntitiesXml.ReportDefinition)serializer.Deserialize(reader));
                }
            }

            return reportDefinitionDaos;
        }

        public ReportDefinition GetReportDefinitionByType(ReportDefinitionKey reportDefinitionKey)
        {
            // Throws KeyNotFoundException for a key that no loaded definition produced.
            return _reportDefinitions[reportDefinitionKey];
        }
    }
}
