/*
 * Rebuilds a fund container section's child sections from a list of funds for Form PF filings,
 * with one sub-section per matching fund. RebuildChildItems filters the funds by the section's
 * FundType and qualifying flag. It then drops sub-sections whose funds are gone, inserts new ones
 * built from OriginalQuestions and OriginalSubSections, and renumbers all of them. The container's
 * own array mapper moves onto its children: each sub-section maps one array element by index,
 * while the container switches to an identity mapper. _sectionFunds and SubSections are kept in
 * the same order, which the renumbering loop relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Quavivex.DataMappers;
using Quavivex.DataMappers.ViewModelMappers;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.Services;
using Quavivex.UI.Extensions;

namespace Quavivex.UI.ViewModels
{
    internal class FundContainerSectionViewModel : SectionViewModel
    {
        /// <summary>
        /// The container's original array mapper, kept from the first rebuild so later rebuilds can
        /// still create per-element mappers after Mapper has been replaced.
        /// </summary>
        private ArrayPropertyMapper _thisMapper;
        /// <summary>
        /// Funds shown by the current sub-sections, in the same order as SubSections; null until
        /// the first Form PF rebuild.
        /// </summary>
        private List<FundViewModel> _sectionFunds;

        /// <summary>
        /// Fund type filter; null lets funds of every type through.
        /// </summary>
        public FundType FundType { get; set; }

        public ICollection<QuestionBase> OriginalQuestions { get; set; }

        public ICollection<Section> OriginalSubSections { get; set; }

        public void RebuildChildItems(IEnumerable<IFund> funds, Type reportType)
        {
            var newSectionFunds = new List<FundViewModel>();
            // Any other report type returns here and leaves sub-sections, funds and mappers
            // untouched.
            if (reportType == typeof(FormPFFiling))
            {
                newSectionFunds = funds
                    .Where(f =>
                    {
                        if (FundType == null || FundType.Equals(f.FundType))
                        {
                            // A set IsQualifyingFundSection narrows the list: true keeps only
                            // funds whose Fund.IsQualifying is set, and false rejects every fund.
                            if (IsQualifyingFundSection != null)
                            {
                                return IsQualifyingFundSection.GetValueOrDefault() == true
                                    && (IsQualifyingFundSection != null && ((Fund)f).IsQualifying);
                            }
                            return true;
                        }
                        return false;
                    })
                    .Select(a => new FundViewModel
                    {
                        FundInternalId = a.FundInternalId,
                        Name = a.FundName,
                        Type = a.FundType
                    })
                    .ToList();
            }
            else
            {
                return;
            }
            
            if (SubSections == null)
            {
                SubSections = new System.Collections.ObjectModel.ObservableCollection<SectionViewModel>();
            }

            // Sub-sections and known funds are matched to the new list by FundInternalId alone, so
            // a fund whose name or type changed keeps its existing sub-section.
            SubSections.RemoveAll(subsection => 
                !newSectionFunds.Any(fund => string.Equals(subsection.FundInternalId, fund.FundInternalId)));

            if (_sectionFunds != null)
            {
                _sectionFunds.RemoveAll(sectionFund => 
                    !newSectionFunds.Any(fund => string.Equals(sectionFund.FundInternalId, fund.FundInternalId)));
            }

            // Each new fund is inserted at its index in the new list, which keeps the order
            // aligned. For example, existing [A, B] and new [A, C, B] skip A, insert C at 1 and
            // skip B, giving [A, C, B].
            for (int i = 0; i < newSectionFunds.Count; i++)
            {
                if (_sectionFunds != null
                    && _sectionFunds.Any(sectionFund => string.Equals(sectionFund.FundInternalId, newSectionFunds[i].FundInternalId)))
                {
                    continue;
                }

                // The fund type is the fund's own; unset flags fall back to the parent section's
                // values.
                var newSubSection = new SectionViewModel
                {
                    ParentSection = this,
                    FundTypeId = newSectionFunds[i].Type == null ? default(int?) : newSectionFunds[i].Type.Id,
                    FundInternalId = newSectionFunds[i].FundInternalId,
                    IsLargeFundAdvisorSection = IsLargeFundAdvisorSection ?? (ParentSection == null ? default(bool?) : ParentSection.IsLargeFundAdvisorSection),
                    SectionGroupName = SectionGroupName ?? (ParentSection == null ? null : ParentSection.SectionGroupName),
                    IsQualifyingFundSection = IsQualifyingFundSection ?? (ParentSection == null ? default(bool?) : ParentSection.IsQualifyingFundSection),
                    IsVisible = true,
                    QuestionHeader = null
                };

                // Each sub-section gets its own question view models built from the template
                // questions, with the new sub-section as their parent.
                if (OriginalQuestions != null)
                {
                    newSubSection.Questions = new System.Collections.ObjectModel.ObservableCollection<QuestionViewModel>(OriginalQuestions.Select(q => q.ToViewModel(newSubSection)));
                }
                if (OriginalSubSections != null)
                {
                    // Only template sub-sections for this fund's type are copied.
                    newSubSection.SubSections = new System.Collections.ObjectModel.ObservableCollection<SectionViewModel>(OriginalSubSections.OfFundType(newSubSection.FundTypeId).Select(s => s.ToViewModel((List<FundContainerSectionViewModel>)null, newSubSection)));
                }

                // Built before insertion so the sub-section's ChildItems exist when the
                // container's own BuildChildItems runs.
                newSubSection.BuildChildItems();

                SubSections.Insert(i, newSubSection);
            }

            _sectionFunds = newSectionFunds;

            // True only on the first rebuild; afterwards Mapper is already the identity mapper and
            // _thisMapper is reused.
            if (Mapper is ArrayPropertyMapper)
            {
                _thisMapper = (ArrayPropertyMapper)Mapper;
                Mapper = new IdentityPropertyMapper(_thisMapper.TargetType);
            }

            // Name, fund type and Order are reapplied to every sub-section, existing ones
            // included, since positions may have shifted; Order then drives the sort in
            // BuildChildItems.
            for (var i = 0; i < SubSections.Count; i++)
            {
                var subSection = SubSections[i];
                subSection.Name = string.Format("Fund: {0}", _sectionFunds[i].Name);
                subSection.FundTypeId = _sectionFunds[i].Type == null ? default(int?) : _sectionFunds[i].Type.Id;
                subSection.Order = i;
                if (subSection.Mapper == null)
                {
                    subSection.Mapper = new ArrayPropertyMapper(_thisMapper.PropertyName, _thisMapper.TargetType, _thisMapper.ElementType, null);
                }
                ((ArrayPropertyMapper)subSection.Mapper).Index = i;
            }

            BuildChildItems();

            // Runs after BuildChildItems, so the rebuilt sub-sections are already in ChildItems
            // when it is called.
            this.SetReportDataModel(ReportDataModel);
        }
    }
}
