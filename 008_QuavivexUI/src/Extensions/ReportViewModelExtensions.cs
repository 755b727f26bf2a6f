namespace Quavivex.UI.Extensions
{
    using System.Linq;
    using ViewModels;

    internal static class ReportViewModelExtensions
    {
        /// <summary>
        /// Reloads every question under the visible root sections from the report model and sets
        /// their edited flag. Returns the same report so calls can be chained.
        /// </summary>
        public static ReportViewModel MarkSectionQuestion(this ReportViewModel reportViewModel, bool wasEdited = true)
        {
            foreach (SectionViewModel section in reportViewModel.RootSections.Where(x => x.IsVisible))
            {
                MarkSectionQuestions(section, reportViewModel, wasEdited);
            }

            return reportViewModel;
        }

        private static void MarkSectionQuestions(SectionViewModel section, ReportViewModel reportViewModel, bool wasEdited = true)
        {
            if (section.ChildItems != null && section.ChildItems.Length > 0)
            {
                foreach (NodeViewModel item in section.ChildItems)
                {
                    if (item is SectionViewModel)
                    {
                        // Nested sections are walked recursively, so questions at any depth are
                        // reloaded.
                        MarkSectionQuestions((SectionViewModel)item, reportViewModel, wasEdited);
                    }
                    else if (item is QuestionViewModel)
                    {
                        item.LoadFromModel(reportViewModel.ReportDataModel, reportViewModel.ReportDataModel);
                        item.WasEdited = wasEdited;
                    }
                }
            }

            // The section is flagged even when it has no children.
            section.WasEdited = wasEdited;
        }
    }
}
