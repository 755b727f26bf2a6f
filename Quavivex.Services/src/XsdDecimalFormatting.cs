/*
 * Rewrites decimal values in a FormPF filing in place, cutting each to the number of decimal
 * places its validation regex allows. The FormPF report definition's section tree is flattened
 * with parent links, and questions that carry a regex and a mapper are split into a simple-value
 * group and a table group. Each entry then gets a stack of mappers that runs from the outermost
 * section mapper down to the value's own property. FormatValues pops those stacks to walk the
 * filing by reflection, fanning out across arrays, and hands each decimal, MonthlyValue of
 * decimals or numeric string it reaches to the supplied IDecimalFormatter.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Reflection;
using Quavivex.DataModel;
using Quavivex.DAO.EntitiesXml;
using Quavivex.Services.XsdFormatter;

namespace Quavivex.Services
{
    public static class XsdDecimalFormatting
    {
        /// <summary>
        /// Returns the same filing instance it was given, after mutating it. Single throws unless
        /// exactly one loaded definition has ReportType.FormPF, so a missing or duplicated
        /// definition stops the run before any value changes.
        /// </summary>
        public static FormPFFiling Format(FormPFFiling formPFFiling, IDecimalFormatter decimalFormatter)
        {
            var reportDefinitionsService = new ReportDefinitionsService(null);
            var formPFReportDefinition = reportDefinitionsService.getDAOReportDefinitions().Single(x => x.ReportType == ReportType.FormPF);

            FormatQuestions(formPFReportDefinition, formPFFiling, decimalFormatter);
            return formPFFiling;
        }

        /// <summary>
        /// Simple-value paths are built on the collected entries themselves, while table questions
        /// are expanded into one new entry per qualifying cell. The walk pops mappers off each
        /// entry's own stack, so a path cannot be reused for a second FormatValues pass without
        /// being rebuilt first.
        /// </summary>
        private static void FormatQuestions(ReportDefinition reportDefinition, Object reportFiling, IDecimalFormatter decimalFormatter)
        {
            var sectionsWithParents = GetAllSection(reportDefinition.Sections, new List<SectionWithParent>(), null);
            var questionsWithSectionsWithParents = GetAllDecimalQuestions(sectionsWithParents);

            SetFullPathToSimpleValueOption(questionsWithSectionsWithParents["SimpleValueOption"]);
            FormatValues(questionsWithSectionsWithParents["SimpleValueOption"], reportFiling, decimalFormatter);

            var questionsWithSectionsWithParentsnew = SetFullPathToTable(questionsWithSectionsWithParents["Table"]);
            FormatValues(questionsWithSectionsWithParentsnew, reportFiling, decimalFormatter);
        }

        /// <summary>
        /// Flattens depth-first in pre-order, appending each section before its children and
        /// linking it to its parent's wrapper, which is null for roots. Null child lists end the
        /// recursion, and the same accumulator list is filled and returned. Example: Root holding
        /// A, which holds A1, and then B, yields Root, A, A1, B, where A1 points to A's wrapper.
        /// </summary>
        private static ICollection<SectionWithParent> GetAllSection(ICollection<Section> rootSections, List<SectionWithParent> resultSectionsWithParents, SectionWithParent parent)
        {
            if (rootSections != null)
            {
                foreach (var section in rootSections)
                {
                    var sectionWithParent = new SectionWithParent { Current = section, Parent = parent };
                    resultSectionsWithParents.Add(sectionWithParent);
                    GetAllSection(section.Sections, resultSectionsWithParents, sectionWithParent);
                }
            }
            return resultSectionsWithParents;
        }

        /// <summary>
        /// Sorts questions into lists keyed "SimpleValueOption" and "Table". Both keys are always
        /// present, so FormatQuestions can index them directly. Questions that sit directly in fund
        /// container sections are skipped, but the child sections of those sections are still
        /// visited because they appear separately in the flattened list. Selection only checks that
        /// a regex and a mapper exist; whether the regex allows decimals is decided later by
        /// GetAccuracyFromRegex. A question with both options and a table can land in both lists.
        /// </summary>
        private static Dictionary<String, List<QuestionWithSectionWithParent>> GetAllDecimalQuestions(ICollection<SectionWithParent> sectionsWithParents)
        {
            var questionsWithSectionsWithParents = new Dictionary<String, List<QuestionWithSectionWithParent>>
            {
                {"SimpleValueOption", new List<QuestionWithSectionWithParent>()},
                {"Table", new List<QuestionWithSectionWithParent>()}
            };
            foreach (var sectionWithParent in sectionsWithParents)
            {
                if (!sectionWithParent.Current.IsFundContainerSection)
                {
                    var section = sectionWithParent.Current;
                    var questions = section.Questions;
                    if (questions != null)
                    {
                        foreach (var question in questions)
                        {
                            if (question.SimpleValueOptions != null || question.Table != null)
                            {
                                if (question.SimpleValueOptions != null)
                                {
                                    // Only the first non-null option is tested, so later options
                                    // never make a question qualify.
                                    var simpleValueOption = question.SimpleValueOptions.FirstOrDefault(x => x != null);
                                    var validSimpleValueOption = simpleValueOption != null && simpleValueOption.ValidationRules != null
                                        && !String.IsNullOrEmpty(simpleValueOption.ValidationRules.Regex) && simpleValueOption.Mapper != null;
                                    if (validSimpleValueOption)
                                    {
                                        // Simple-value entries start with an empty stack, which
                                        // SetFullPathToSimpleValueOption fills.
                                        questionsWithSectionsWithParents["SimpleValueOption"].Add(new QuestionWithSectionWithParent { Question = question, SectionWithParent = sectionWithParent, FullMapperPath = new Stack<Mapper>() });
                                    }
                                }
                                if (question.Table != null && question.Table.Cells != null)
                                {
                                    foreach (var cell in question.Table.Cells)
                                    {
                                        var validSimpleValueTableCell = cell.ValidationRules != null && !String.IsNullOrEmpty(cell.ValidationRules.Regex) && cell.Mapper != null && cell.Mapper.Translator == null;
                                        if (validSimpleValueTableCell)
                                        {
                                            // The break adds a table question once, however many
                                            // of its cells qualify; SetFullPathToTable later
                                            // revisits every cell.
                                            questionsWithSectionsWithParents["Table"].Add(new QuestionWithSectionWithParent { Question = question, SectionWithParent = sectionWithParent});
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return questionsWithSectionsWithParents;
        }

        /// <summary>
        /// Fills each entry's stack so that it pops from the outermost section mapper down to the
        /// option mapper. The option mapper is pushed first, then the question mapper if it has a
        /// PropertyName, then the section mappers from the question's section up to the root.
        /// Example: root mapper A, child section mapper B, question mapper Q and option mapper O
        /// are pushed as O, Q, B, A, and the walk pops A, B, Q, O. Entries that fail the checks
        /// keep an empty stack and a null Regex, and so yield no steps in FormatValues.
        /// </summary>
        private static void SetFullPathToSimpleValueOption(List<QuestionWithSectionWithParent> questionsWithSectionsWithParents)
        {

            foreach (var questionsWithSectionsWithParent in questionsWithSectionsWithParents)
            {
                if (questionsWithSectionsWithParent != null && questionsWithSectionsWithParent.Question != null && questionsWithSectionsWithParent.Question.SimpleValueOptions != null
                    && questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault() != null && questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault().Mapper != null && 
                    questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault().Mapper != null)
                {
                    
                    if (questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault(x => x.Mapper != null) != null)
                    {
                        if (!String.IsNullOrEmpty(questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault(x => x.Mapper != null).Mapper.PropertyName))
                        {
                            
                            if (questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault(x => x.ValidationRules != null) != null)
                            {
                                if (!String.IsNullOrEmpty(questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault(x => x.ValidationRules != null).ValidationRules.Regex))
                                {
                                    // The regex and the mapper may come from different options:
                                    // the regex from the first option with ValidationRules, the
                                    // mapper from the first option with a Mapper.
                                    questionsWithSectionsWithParent.Regex = questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault(x => x.ValidationRules != null).ValidationRules.Regex;
                                    questionsWithSectionsWithParent.FullMapperPath.Push(questionsWithSectionsWithParent.Question.SimpleValueOptions.FirstOrDefault(x => x.Mapper != null).Mapper);

                                    if (questionsWithSectionsWithParent.Question.Mapper != null && !String.IsNullOrEmpty(questionsWithSectionsWithParent.Question.Mapper.PropertyName))
                                    {
                                        questionsWithSectionsWithParent.FullMapperPath.Push(questionsWithSectionsWithParent.Question.Mapper);
                                    }
                                    SectionFullPath(questionsWithSectionsWithParent.SectionWithParent, questionsWithSectionsWithParent.FullMapperPath);
                                }

                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds and returns new entries, one for each cell that has a regex, a mapper and no
        /// translator; the input entries themselves only receive fresh empty stacks. Each new entry
        /// carries the cell's regex and the section, but no Question, which FormatValues does not
        /// read.
        /// </summary>
        public static List<QuestionWithSectionWithParent> SetFullPathToTable(List<QuestionWithSectionWithParent> questionsWithSectionsWithParents)
        {
            var questionsWithSectionsWithParentsnew = new List<QuestionWithSectionWithParent>();

            foreach (var questionsWithSectionsWithParent in questionsWithSectionsWithParents)
            {

                questionsWithSectionsWithParent.FullMapperPath = new Stack<Mapper>();

                if (questionsWithSectionsWithParent != null && questionsWithSectionsWithParent.Question != null
                    && questionsWithSectionsWithParent.Question.Table != null && questionsWithSectionsWithParent.Question.Table.Cells != null)
                {
                    foreach (var cell in questionsWithSectionsWithParent.Question.Table.Cells)
                    {
                        // Each cell gets its own stack, so the mappers pushed for one cell never
                        // leak into another.
                        var MapperPath = new Stack<Mapper>(questionsWithSectionsWithParent.FullMapperPath);
                        var questionsWithSectionsWithParentnew = new QuestionWithSectionWithParent { FullMapperPath = MapperPath, SectionWithParent = questionsWithSectionsWithParent.SectionWithParent };

                        var validSimpleValueCell = cell.ValidationRules != null && !String.IsNullOrEmpty(cell.ValidationRules.Regex) && cell.Mapper != null && cell.Mapper.Translator == null;


                        if (validSimpleValueCell)
                        {
                            questionsWithSectionsWithParentnew.Regex = cell.ValidationRules.Regex;
                            questionsWithSectionsWithParentnew.FullMapperPath.Push(cell.Mapper);
                            // The entry is added before the remaining pushes, which still reach it
                            // because the list holds the same reference. Entries for cells that
                            // don't qualify are built up as well, but never added.
                            questionsWithSectionsWithParentsnew.Add(questionsWithSectionsWithParentnew);

                        }


                        if (questionsWithSectionsWithParent.Question.Mapper != null && !String.IsNullOrEmpty(questionsWithSectionsWithParent.Question.Mapper.PropertyName))
                        {
                            questionsWithSectionsWithParentnew.FullMapperPath.Push(questionsWithSectionsWithParent.Question.Mapper);
                        }

                        // The translator step is pushed after the question mapper, so it is popped
                        // before it: the walk goes through the translator's property first and
                        // then the question's. Only the translator's TargetType and PropertyName
                        // are copied into a fresh Mapper.
                        if (questionsWithSectionsWithParent.Question.Mapper != null && questionsWithSectionsWithParent.Question.Mapper.Translator != null && !String.IsNullOrEmpty(questionsWithSectionsWithParent.Question.Mapper.Translator.PropertyName) &&
                            !String.IsNullOrEmpty(questionsWithSectionsWithParent.Question.Mapper.Translator.TargetType))
                        {
                            var translator = new Mapper { TargetType = questionsWithSectionsWithParent.Question.Mapper.Translator.TargetType, PropertyName = questionsWithSectionsWithParent.Question.Mapper.Translator.PropertyName };
                            questionsWithSectionsWithParentnew.FullMapperPath.Push(translator);
                        }

                        // Section mappers are added only when the question has a mapper. Otherwise
                        // the path holds just the cell mapper, and the cell's property is looked
                        // up directly on the filing root.
                        if (questionsWithSectionsWithParent.Question.Mapper != null)
                        {
                            SectionFullPath(questionsWithSectionsWithParentnew.SectionWithParent, questionsWithSectionsWithParentnew.FullMapperPath);
                        }
                    }

                }


            }
            return questionsWithSectionsWithParentsnew;
        }

        /// <summary>
        /// Walks from the given section to the root through Parent links, pushing each section
        /// mapper that has both a TargetType and a PropertyName, so the root's usable mapper ends
        /// up on top. A section without such a mapper adds nothing, and the walk continues past it.
        /// </summary>
        private static void SectionFullPath(SectionWithParent sectionWithParent, Stack<Mapper> FullMapperPath)
        {

            if (sectionWithParent == null)
            {
                return;
            }

            if (sectionWithParent.Current != null && sectionWithParent.Current.Mapper != null && !String.IsNullOrEmpty(sectionWithParent.Current.Mapper.TargetType)
                && !String.IsNullOrEmpty(sectionWithParent.Current.Mapper.PropertyName))
            {
                FullMapperPath.Push(sectionWithParent.Current.Mapper);
            }
            SectionFullPath(sectionWithParent.Parent, FullMapperPath);
        }

        /// <summary>
        /// Takes the number of decimal places from the single digit just before the last '}' when
        /// the regex contains the two characters \. and returns 0 when it does not. Example:
        /// ^\d{1,12}(\.\d{0,2})?$ has its last '}' right after 0,2, giving 2. A non-digit in that
        /// position gives null. A regex with no '}' indexes before the start of the string, and the
        /// catch turns that into null. A null result leaves the value unchanged.
        /// </summary>
        private static int? GetAccuracyFromRegex(QuestionWithSectionWithParent questionsWithSectionsWithParent)
        {
            int includeDot = questionsWithSectionsWithParent.Regex.LastIndexOf('}');
            int acurracy = 0;
            if (questionsWithSectionsWithParent.Regex.Contains("\\."))
            {
                try
                {
                    if (!Int32.TryParse(questionsWithSectionsWithParent.Regex[includeDot - 1].ToString(System.Globalization.CultureInfo.InvariantCulture), out acurracy))
                    {
                        return null;
                    }
                }
                catch (Exception)
                {
                    return null;
                }
                
            }
            return acurracy;
        }

        /// <summary>
        /// For each entry, collects the objects at the end of its path together with the final
        /// mapper that names the property. It then formats that property if it is decimal or
        /// decimal?, a MonthlyValue of either, or a string that parses as a number; properties of
        /// other types are left alone. The final mapper's TargetType must resolve through
        /// Type.GetType and declare the property, and the model must be of that type. Accuracy is
        /// read only when a value is present.
        /// </summary>
        private static void FormatValues(List<QuestionWithSectionWithParent> questionsWithSectionsWithParents, Object reportFiling, IDecimalFormatter decimalFormatter)
        {
            foreach (var questionsWithSectionsWithParent in questionsWithSectionsWithParents)
            {
                var lastSteps = new List<LastStep>();
                GetPropertyValue(questionsWithSectionsWithParent.FullMapperPath, reportFiling, lastSteps);
                foreach (var lastStep in lastSteps)
                {
                    Type reportFilingType = Type.GetType(lastStep.Mapper.TargetType);
                    PropertyInfo propertyInfo = reportFilingType.GetProperty(lastStep.Mapper.PropertyName);
                    if (propertyInfo.PropertyType == typeof(Nullable<decimal>) || propertyInfo.PropertyType == typeof(decimal))
                    {
                        // A null decimal? is skipped, while a boxed plain decimal is never null
                        // and is always formatted.
                        if (propertyInfo.GetValue(lastStep.Model, null) != null)
                        {
                            int? acurracy = GetAccuracyFromRegex(questionsWithSectionsWithParent);
                            if (acurracy.HasValue)
                            {
                                var valueToSet = decimalFormatter.FormatDecimal((decimal)propertyInfo.GetValue(lastStep.Model, null), acurracy.Value);
                                propertyInfo.SetValue(lastStep.Model, valueToSet, null);

                            }
                        }
                    }
                    if (propertyInfo.PropertyType.IsGenericType && propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(MonthlyValue<>))
                    {
                        if (propertyInfo.PropertyType.GetGenericArguments()[0] == typeof(decimal) || propertyInfo.PropertyType.GetGenericArguments()[0] == typeof(Nullable<decimal>))
                        {
                            int? acurracy = GetAccuracyFromRegex(questionsWithSectionsWithParent);
                            if (acurracy.HasValue)
                            {
                                var mothlyObject = propertyInfo.GetValue(lastStep.Model, null);
                                if (mothlyObject == null)
                                {
                                    continue;
                                }
                                var monthyValues = (IDictionary)propertyInfo.PropertyType.GetProperty("MonthlyValues").GetValue(mothlyObject, null);
                                // The keys are copied before any value is rewritten, so the writes
                                // through MonthlyValue's indexer happen outside the enumeration of
                                // Keys.
                                var keys = new List<Object>();
                                foreach (var key in monthyValues.Keys)
                                {
                                    keys.Add(key);
                                }
                                foreach (var key in keys)
                                {
                                    var currentValue = monthyValues[key];
                                    // Months holding null are left as they are.
                                    if (currentValue == null)
                                    {
                                        continue;
                                    }
                                    var valueToSet = decimalFormatter.FormatDecimal((decimal)currentValue, acurracy.Value);
                                    var monthyValueSetter = propertyInfo.PropertyType.GetMethod("set_Item");
                                    monthyValueSetter.Invoke(mothlyObject, new object[] { key, valueToSet });
                                }
                            }
                        }
                    }
                    if (propertyInfo.PropertyType == typeof(String) && propertyInfo.GetValue(lastStep.Model, null) != null)
                    {
                        var stringModel = propertyInfo.GetValue(lastStep.Model, null) as String;
                        // A fresh NumberFormatInfo keeps its default ',' group separator and is
                        // given '.' as decimal separator, so parsing does not depend on the
                        // current culture. NumberStyles.Any also accepts thousands separators,
                        // currency symbols and exponents. Example: "1,234.5678" at accuracy 2 with
                        // the rounding formatter becomes 1234.57 and is written back as "1234.57".
                        var provider = new System.Globalization.NumberFormatInfo();
                        provider.NumberDecimalSeparator = ".";
                        provider.NegativeSign = "-";
                        provider.PositiveSign = "+";
                        decimal number;
                        if (!String.IsNullOrEmpty(stringModel) && decimal.TryParse(stringModel, System.Globalization.NumberStyles.Any, provider, out number))
                        {
                            int? acurracy = GetAccuracyFromRegex(questionsWithSectionsWithParent);
                            if (acurracy.HasValue)
                            {
                                var valueToSet = decimalFormatter.FormatDecimal(number, acurracy.Value);
                                propertyInfo.SetValue(lastStep.Model, valueToSet.ToString(System.Globalization.CultureInfo.InvariantCulture), null);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursively pops one mapper per level and descends into the property it names on the
        /// current model. When a single mapper is left, it is popped and paired with the current
        /// model as a LastStep without reading the property; a null model at that point records
        /// nothing. A mapper lacking TargetType or PropertyName, a null model, or a property
        /// missing on the model's runtime type ends that branch without recording anything.
        /// </summary>
        private static void GetPropertyValue(Stack<Mapper> fullMapperPath, Object model, List<LastStep> result)
        {

            if (fullMapperPath.Count == 0)
            {
                return;
            }
            if (fullMapperPath.Count == 1)
            {
                var lastMapper = fullMapperPath.Pop();
                if (model != null)
                {
                    result.Add(new LastStep { Mapper = lastMapper, Model = model });
                }
                return;
            }
            var mapper = fullMapperPath.Pop();
            if (mapper != null && mapper.TargetType != null && mapper.PropertyName != null && model != null)
            {
                Type widgetType = Type.GetType(mapper.TargetType);
                
                PropertyInfo property = model.GetType().GetProperty(mapper.PropertyName);
                Object widgetModels = null;

                // Array properties fan out: each non-null element along the first dimension walks
                // its own copy of the remaining path, so one path can yield many LastSteps.
                // ToArray lists the stack top first, and reversing that before rebuilding the
                // Stack keeps the original pop order.
                if (property != null && property.PropertyType.IsArray)
                {
                    widgetModels = property.GetValue(model, null);
                    Array arrayWidgetModels = widgetModels as Array;
                    if (arrayWidgetModels != null)
                        for (int i = 0; i < arrayWidgetModels.GetLength(0); i++)
                        {
                            if (arrayWidgetModels.GetValue(i) != null)
                            {

                                var newStack = new Stack<Mapper>(fullMapperPath.ToArray().Reverse());
                                GetPropertyValue(newStack, arrayWidgetModels.GetValue(i), result);
                            }
                        }
                }
                // Non-array values are read through the mapper's TargetType rather than the
                // model's runtime type. The same stack is passed on, so this branch consumes the
                // caller's stack.
                if (property != null && !property.PropertyType.IsArray)
                {
                    widgetModels = widgetType.GetProperty(mapper.PropertyName).GetValue(model, null);                        
                    GetPropertyValue(fullMapperPath, widgetModels, result);
                }


            }
        }
    }
}
