/*
 * A node in a report's section tree: it links up through Parent and ParentId and down to child
 * sections and questions, each ranked by Order.
 */
using System.Collections.Generic;
using Quavivex.DataMappers.ViewModelMappers;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel.Report.ReportDefinition
{
	public class Section
	{
		public long Id{ get; set;}

        /// <summary>
        /// ParentId and Parent describe the same link as a key and a reference; this class does not
        /// keep them in step.
        /// </summary>
        public long? ParentId { get; set; }

		public Section Parent{ get; set;}

		public IPropertyMapper Mapper{ get; set;}

		public int Order{ get; set;}

		public int? QuestionNumber{ get; set;}

		public FundType FundType{ get; set;}

	    public bool IsFundContainerSection { get; set; }

        public bool? IsLargeFundAdvisorSection { get; set; }

        public bool? IsQualifyingFundSection { get; set; }


        public string Name{ get; set;}

		public string Description{ get; set;}

		public string ViewModelCallBackName{ get; set;}

		public string Validator{ get; set;}

		public string SectionGroupName{ get; set;}

		public ICollection<Section> ChildSections{ get; set;}

		public ICollection<QuestionBase> ChildQuestions{ get; set;}
	}
}
