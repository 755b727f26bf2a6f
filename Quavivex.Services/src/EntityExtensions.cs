/*
 * Converts report definitions read as DAO entities into the runtime report-definition model, and
 * converts stored report records in both directions. Section conversion drives the process: it
 * builds a section, converts each DAO question with that section as parent, and each question type
 * in turn converts its options, table headers and cells, passing itself down as the
 * back-reference. Property mappers are built recursively from DAO mapper descriptions, resolving
 * types by name with Type.GetType and attaching callbacks looked up by id. Choice lists and header
 * dictionary elements are read by reflection from public static members of dictionary types named
 * in the DAO data. Parents are always created before their children so the children can point back
 * to them.
 */
namespace Quavivex.Services {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Quavivex.DataModel.Dictionaries;

  using System.Reflection;
  using System.Xml.Serialization;

  using DAO = Quavivex.DAO.EntitiesXml;
  using DataModel = Quavivex.DataModel;
  using ReportDefinition = Quavivex.DataModel.Report.ReportDefinition;
  using DataMappers = Quavivex.DataMappers;
  using System.Collections;
  using Quavivex.DataModel.Report.ReportDefinition;
  using Quavivex.DataModel.Report;

  /// <summary>
  /// Extension methods that build new objects on every call; this class caches nothing, so
  /// converting the same DAO twice gives two separate object graphs, each with its own
  /// back-references.
  /// </summary>
  public static class EntityExtensions {
    /// <summary>
    /// Builds a section and its ordered child questions. The section object must exist before its
    /// questions are converted, because each question stores it as its Section; ChildQuestions is
    /// assigned last.
    /// </summary>
    public static ReportDefinition.Section DAOToDataModel(this DAO.Section section)
    {
      // The section-level mapper is optional; a section without one keeps a null Mapper instead of
      // failing.
      DataMappers.ViewModelMappers.IPropertyMapper mapper = section.Mapper == null ? null : section.Mapper.DAOToDataModel();
      List<DAO.Question> daoQuestions = section.Questions;
      ReportDefinition.QuestionBase[] questions;

      // FundType is matched against both FormPFId and AIFMDId of every entry in AllFundTypes and
      // the first match wins; an empty value, or one matching neither id, gives null. The two flag
      // strings stay null when empty, otherwise Boolean.Parse accepts only "true" or "false" (any
      // case) and throws FormatException for anything else.
      var s = new ReportDefinition.Section() {
        Name = section.Name,
        Description = section.Description,
        Order = section.Order,
        QuestionNumber = section.QuestionNumber,
        FundType = string.IsNullOrEmpty(section.FundType) ? null : FundType.AllFundTypes.FirstOrDefault(t => ((t.FormPFId == section.FundType) || (t.AIFMDId == section.FundType))),
        IsFundContainerSection = section.IsFundContainerSection,
        ViewModelCallBackName = section.ViewModelCallBackName,
        Validator = string.IsNullOrEmpty(section.Validator) ? null : section.Validator,
        IsLargeFundAdvisorSection = string.IsNullOrEmpty(section.IsLargeFundAdvisorSection) ? null : (Boolean?)Boolean.Parse(section.IsLargeFundAdvisorSection),
        IsQualifyingFundSection = string.IsNullOrEmpty(section.IsQualifyingFundSection) ? null : (Boolean?)Boolean.Parse(section.IsQualifyingFundSection),
        SectionGroupName = section.SectionGroupName,
        Mapper = mapper
      };
      // Each question is converted with s as its parent. ToArray forces the conversion to run now,
      // so every question already points to s before sorting.
      questions = daoQuestions.Select(q => q.DAOToDataModel(s)).ToArray();
      // Sorts ascending by Order, so questions with Orders 3, 1, 2 end up as 1, 2, 3. Array.Sort
      // is not stable, so questions sharing an Order value have no guaranteed relative order.
      Array.Sort(questions,
        (ReportDefinition.QuestionBase q1, ReportDefinition.QuestionBase q2) => (q1.Order - q2.Order));
      s.ChildQuestions = questions;

      return s;
    }

    /// <summary>
    /// Builds a runtime property mapper from its DAO description. A nested Translator is converted
    /// first, so a chain of DAO mappers becomes a chain of runtime mappers linked through
    /// SourceMapper.
    /// </summary>
    public static DataMappers.ViewModelMappers.IPropertyMapper DAOToDataModel(this DAO.Mapper mapper) {
      // Type.GetType returns null rather than throwing when the name cannot be resolved. Names
      // must be assembly-qualified unless the type lives in the calling assembly or mscorlib. A
      // null result is passed on unchanged to the mapper constructors.
      Type targetType = Type.GetType(mapper.TargetType);

      DataMappers.ViewModelMappers.IPropertyMapper translator = null;
      // Recursion depth equals the nesting depth of Translator elements. The resulting translator
      // is attached as SourceMapper to every kind except Identity.
      if (null != mapper.Translator)
        translator = ((DAO.Mapper)mapper.Translator).DAOToDataModel();
      // Callbacks are fetched by CallbackId from the shared MappingCallbacks instance. Item1 is
      // the view-model-to-model callback and Item2 the model-to-view-model one; when no pair is
      // found, both stay null.
      var callbacks = DataMappers.MappingCallbacks.Instance.GetCallbacksForMapper(mapper.CallbackId);
      Func<DataMappers.ViewModelMappers.BasePropertyMapper, Object, Object, Type, Object, int?, int?, PropertyInfo, Object> viewModelToModelMappingCallback = null;
      Func<DataMappers.ViewModelMappers.BasePropertyMapper, Object, Type, Object, PropertyInfo, Object, int?, int?, bool, Object> modelToViewModelMappingCallback = null;
      if (null != callbacks) {
        viewModelToModelMappingCallback = callbacks.Item1;
        modelToViewModelMappingCallback = callbacks.Item2;
      }
      // In every branch, each Enable flag is true only when its callback exists, so a pair with
      // only Item2 set enables model-to-view-model mapping and leaves the other direction
      // disabled. An unlisted MappingType returns null, so the caller receives a null mapper.
      switch (mapper.MappingType) {
        case DAO.MappingType.Identity:
          // Identity receives only the target type; PropertyName, the translator and the callbacks
          // are not used.
          return new DataMappers.ViewModelMappers.IdentityPropertyMapper(targetType);
        case DAO.MappingType.Scalar:
          return new DataMappers.ViewModelMappers.ScalarPropertyMapper(mapper.PropertyName, targetType){
            SourceMapper = translator, 
            ViewModelToModelMappingCallback = viewModelToModelMappingCallback, 
            EnableViewModelToModelMappingCallback = (null != viewModelToModelMappingCallback),
            ModelToViewModelMappingCallback = modelToViewModelMappingCallback,
            EnableModelToViewModelMappingCallback = (null != modelToViewModelMappingCallback),
          };
        case DAO.MappingType.Array:
          // Array mapping also resolves ElementType by name and passes RankingField through
          // unchanged.
          Type eType1 = Type.GetType(mapper.ElementType);
          return new DataMappers.ViewModelMappers.ArrayPropertyMapper(mapper.PropertyName, targetType, eType1, mapper.RankingField) {
            SourceMapper = translator,
            ViewModelToModelMappingCallback = viewModelToModelMappingCallback,
            EnableViewModelToModelMappingCallback = (null != viewModelToModelMappingCallback),
            ModelToViewModelMappingCallback = modelToViewModelMappingCallback,
            EnableModelToViewModelMappingCallback = (null != modelToViewModelMappingCallback),
          };
        case DAO.MappingType.Dictionary:
          return new DataMappers.ViewModelMappers.DictionaryPropertyMapper(mapper.PropertyName, targetType){
            SourceMapper = translator,
            ViewModelToModelMappingCallback = viewModelToModelMappingCallback,
            EnableViewModelToModelMappingCallback = (null != viewModelToModelMappingCallback),
            ModelToViewModelMappingCallback = modelToViewModelMappingCallback,
            EnableModelToViewModelMappingCallback = (null != modelToViewModelMappingCallback),
          };
        case DAO.MappingType.MonthlyValue:
          Type eType2 = Type.GetType(mapper.ElementType);
          // Shift is optional: empty gives null, otherwise int.Parse turns "-1" into -1 or "3"
          // into 3, and a non-numeric value throws FormatException.
          return new DataMappers.ViewModelMappers.MonthlyValuePropertyMapper(mapper.PropertyName, targetType, eType2, String.IsNullOrEmpty(mapper.Shift) ? (int?)null : int.Parse(mapper.Shift)) {
            SourceMapper = translator,
            ViewModelToModelMappingCallback = viewModelToModelMappingCallback,
            EnableViewModelToModelMappingCallback = (null != viewModelToModelMappingCallback),
            ModelToViewModelMappingCallback = modelToViewModelMappingCallback,
            EnableModelToViewModelMappingCallback = (null != modelToViewModelMappingCallback),
          };
        case DAO.MappingType.MonthlyValueVertical:
          Type eType3 = Type.GetType(mapper.ElementType);
          // The vertical monthly variant takes an element type but no shift.
          return new DataMappers.ViewModelMappers.MonthlyValueVerticalPropertyMapper(mapper.PropertyName, targetType, eType3) {
            SourceMapper = translator,
            ViewModelToModelMappingCallback = viewModelToModelMappingCallback,
            EnableViewModelToModelMappingCallback = (null != viewModelToModelMappingCallback),
            ModelToViewModelMappingCallback = modelToViewModelMappingCallback,
            EnableModelToViewModelMappingCallback = (null != modelToViewModelMappingCallback),
          };
        default:
          return null;
      }

    }

    /// <summary>
    /// Creates the question subclass that matches QuestionType, copies the shared attributes and
    /// sets Section to the given parent. Types that own options or tables are created first and
    /// then filled, so their children can point back to them. An unlisted QuestionType returns
    /// null.
    /// </summary>
    public static ReportDefinition.QuestionBase DAOToDataModel(this DAO.Question question, ReportDefinition.Section parentSection) {
      // As with sections, the question-level mapper is optional and stays null when absent.
      DataMappers.ViewModelMappers.IPropertyMapper mapper = question.Mapper == null ? null : question.Mapper.DAOToDataModel();

      switch (question.QuestionType) {
        
        case DAO.QuestionType.Date:
          return new ReportDefinition.DateQuestion {
            Text = question.Text,
            Description = question.Description,
            Order = question.Order,
            QuestionNumber = question.QuestionNumber,
            Mapper = mapper,
            IsRequired = question.IsRequired,
            OrderDoesMetter = question.OrderDoesMetter,
            Guidelines = question.Guidelines,
            ViewModelCallBackName = question.ViewModelCallBackName,
            Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
            Section = parentSection,
          };
        case DAO.QuestionType.RebuildTreeButton:
          return new ReportDefinition.RebuildTreeButtonQuestion {
            Text = question.Text,
            Description = question.Description,
            Order = question.Order,
            QuestionNumber = question.QuestionNumber,
            Mapper = mapper,
            Guidelines = question.Guidelines,
            OrderDoesMetter = question.OrderDoesMetter,
            IsRequired = question.IsRequired,
            Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
            ViewModelCallBackName = question.ViewModelCallBackName,
            Section = parentSection
          };
        case DAO.QuestionType.CallbackButton:
          return new ReportDefinition.CallbackButtonQuestion {
            Text = question.Text,
            Description = question.Description,
            Order = question.Order,
            QuestionNumber = question.QuestionNumber,
            Mapper = mapper,
            Guidelines = question.Guidelines,
            OrderDoesMetter = question.OrderDoesMetter,
            IsRequired = question.IsRequired,
            Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
            ViewModelCallBackName = question.ViewModelCallBackName,
            Section = parentSection
          };
        case DAO.QuestionType.SingleChoice:
          ReportDefinition.SingleChoiceQuestion singleChoiceQuestion =
            new ReportDefinition.SingleChoiceQuestion{
              Text = question.Text,
              Description = question.Description,
              ViewModelCallBackName = question.ViewModelCallBackName,
              Order = question.Order,
              Guidelines = question.Guidelines,
              IsRequired = question.IsRequired,
              OrderDoesMetter = question.OrderDoesMetter,
              Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
              QuestionNumber = question.QuestionNumber,
              Mapper = mapper,
              Section = parentSection
            };
          // Only the first SingleChoiceOptions entry is read and any further entries are ignored.
          // An empty list leads to the ApplicationException below, which names the question's
          // Text.
          DAO.SingleChoiceOption daoSCO = question.SingleChoiceOptions.FirstOrDefault();
          if (daoSCO != null) {
            // An unresolvable dictionary type does not throw here; the question simply ends up
            // with an empty options list.
            Type t = Type.GetType(daoSCO.DictionaryType);
            List<ReportDefinition.SingleChoiceOption> options = new List<ReportDefinition.SingleChoiceOption>();
            if (t != null) {
              // CollectionName must name a public static field. Its value is cast to System.Array
              // (InvalidCastException otherwise), and each element is cast to
              // DataModelDictionaryBase.
              FieldInfo fi = t.GetField(daoSCO.CollectionName, BindingFlags.Public | BindingFlags.Static);
              if (fi != null) {
                IList fields = (System.Array)fi.GetValue(null);

                foreach (object s in fields) {
                  // Each dictionary element's Id and Name become the option's Id and Value. Order
                  // is the list's running count, so an array [A, B, C] yields Orders 0, 1, 2 in
                  // array order.
                  DataModelDictionaryBase dic = (DataModelDictionaryBase)s;

                  options.Add(new ReportDefinition.SingleChoiceOption{
                    Id = dic.Id,
                    Order = options.Count,
                    Value = dic.Name,
                    Question = singleChoiceQuestion
                  });
                }
              }else{
                // Reached when the dictionary type resolved but has no public static field with
                // that name.
                throw new ApplicationException(string.Format("Type cannot be found for dictionary {0}", daoSCO.DictionaryType));
              }
            }
            Array.Sort(options.ToArray(), (ReportDefinition.SingleChoiceOption o1, ReportDefinition.SingleChoiceOption o2) => {return o1.Order - o2.Order;});
            // The list is assigned as built, in the dictionary array's order.
            singleChoiceQuestion.SingleChoiceOptions = options;
            return singleChoiceQuestion;
          }else
            throw new ApplicationException(string.Format("SingleChoiceOption cannot be found in question #{0}", question.Text));
        // Combo boxes use the same dictionary lookup as single-choice questions, but read one
        // ComboBoxOptions element instead of a list.
        case DAO.QuestionType.ComboBox:
          ReportDefinition.ComboBoxQuestion comboBoxQuestion =
            new ReportDefinition.ComboBoxQuestion {
            Text = question.Text,
            Description = question.Description,
            Order = question.Order,
            QuestionNumber = question.QuestionNumber,
            Mapper = mapper,
            IsRequired = question.IsRequired,
            Guidelines = question.Guidelines,
            OrderDoesMetter = question.OrderDoesMetter,
            ViewModelCallBackName = question.ViewModelCallBackName,
            Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
            Section = parentSection
          };
          // A question with no ComboBoxOptions element throws an ApplicationException.
          DAO.ComboBoxOptions daoCBO = question.ComboBoxOptions;
          if (daoCBO != null) {
            // As above, an unresolvable type yields an empty option list rather than an error.
            Type t = Type.GetType(daoCBO.DictionaryType);
            List<ReportDefinition.ComboBoxOption> options = new List<ReportDefinition.ComboBoxOption>();
            if (t != null) {
              FieldInfo fi = t.GetField(daoCBO.CollectionName, BindingFlags.Public | BindingFlags.Static);
              if (fi != null) {
                IList fields = (System.Array)fi.GetValue(null);

                foreach (object s in fields) {
                  // Options get Id and Value from the element, and Orders 0, 1, 2, … in array
                  // order.
                  DataModelDictionaryBase dic = (DataModelDictionaryBase)s;

                  options.Add(new ReportDefinition.ComboBoxOption{
                    Id = dic.Id,
                    Order = options.Count,
                    Value = dic.Name,
                    Question = comboBoxQuestion
                  });
                }
              }else{
                throw new ApplicationException(string.Format("Type cannot be found for dictionary {0}", daoCBO.DictionaryType));
              }
            }
            Array.Sort(options.ToArray(), (ReportDefinition.ComboBoxOption o1, ReportDefinition.ComboBoxOption o2) => {return o1.Order - o2.Order;});
            comboBoxQuestion.ComboBoxOptions = options;
            return comboBoxQuestion;
          }else
            throw new ApplicationException(string.Format("SingleChoiceOption cannot be found in question #{0}", question.Text));

        
        case DAO.QuestionType.SimpleValue:
          ReportDefinition.SimpleValueQuestion simpleValueQuestion =
            new ReportDefinition.SimpleValueQuestion {
            Text = question.Text,
            Description = question.Description,
            Order = question.Order,
            ViewModelCallBackName = question.ViewModelCallBackName,
            QuestionNumber = question.QuestionNumber,
            IsRequired = question.IsRequired,
            OrderDoesMetter = question.OrderDoesMetter,
            Guidelines = question.Guidelines,
            Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
            Mapper = mapper,
            Section = parentSection
          };

          // Each option is converted with this question as its parent, then the options are sorted
          // ascending by Order, so Orders 2, 0, 1 become 0, 1, 2.
          ReportDefinition.SimpleValueOption[] valueOptions = question.SimpleValueOptions.Select(svo => svo.DAOToDataModel(simpleValueQuestion)).ToArray();
          Array.Sort(valueOptions, (ReportDefinition.SimpleValueOption o1, ReportDefinition.SimpleValueOption o2) => {return o1.Order - o2.Order;});
          simpleValueQuestion.SimpleValueOptions = valueOptions;
          return simpleValueQuestion;
        case DAO.QuestionType.FixedTable:
          ReportDefinition.FixedTableQuestion fixedTableQuestion =
            new ReportDefinition.FixedTableQuestion{
            Text = question.Text,
            Description = question.Description,
            Order = question.Order,
            QuestionNumber = question.QuestionNumber,
            IsRequired = question.IsRequired,
            Guidelines = question.Guidelines,
            OrderDoesMetter = question.OrderDoesMetter,
            ViewModelCallBackName = question.ViewModelCallBackName,
            Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
            Mapper = mapper,
            Section = parentSection
          };
          // Headers are converted with the question as parent and sorted by Order. The cells below
          // are not sorted and keep document order; each cell carries its own Row and Column.
          ReportDefinition.TableHeader[] headers = question.Table.Headers.Select(th => th.DAOToDataModel(fixedTableQuestion)).ToArray();
          Array.Sort(headers, (ReportDefinition.TableHeader h1, ReportDefinition.TableHeader h2) => {return h1.Order - h2.Order;});
          fixedTableQuestion.TableHeaders = headers;
          fixedTableQuestion.TableCells = question.Table.Cells.Select(tc => tc.DAOToDataModel(fixedTableQuestion)).ToArray();
          return fixedTableQuestion;
        case DAO.QuestionType.ExtensibleTable:
          ReportDefinition.ExtensibleTableQuestion extensibleTableQuestion =
            new ReportDefinition.ExtensibleTableQuestion{
            Text = question.Text,
            Description = question.Description,
            Order = question.Order,
            QuestionNumber = question.QuestionNumber,
            IsRequired = question.IsRequired,
            OrderDoesMetter = question.OrderDoesMetter,
            Guidelines = question.Guidelines,
            ViewModelCallBackName = question.ViewModelCallBackName,
            Mapper = mapper,
            Validator = string.IsNullOrEmpty(question.Validator) ? null : question.Validator,
            Section = parentSection
          };
          // Extensible tables reuse the fixed-table header and cell conversion, passing the
          // question and assigning its headers and cells through a FixedTableQuestion cast.
          headers = question.Table.Headers.Select(th => th.DAOToDataModel((ReportDefinition.FixedTableQuestion)extensibleTableQuestion)).ToArray();
          Array.Sort(headers, (ReportDefinition.TableHeader h1, ReportDefinition.TableHeader h2) => {return h1.Order - h2.Order;});
          ((ReportDefinition.FixedTableQuestion)extensibleTableQuestion).TableHeaders = headers;
          ((ReportDefinition.FixedTableQuestion)extensibleTableQuestion).TableCells = question.Table.Cells.Select(tc => tc.DAOToDataModel((ReportDefinition.FixedTableQuestion)extensibleTableQuestion)).ToArray();

          // First() throws InvalidOperationException when there are no RowLimits. Only the first
          // limit is used, and its MinRows and MaxRows are copied as they stand.
          DAO.TableRowLimit rowLimit = question.Table.RowLimits.First();
          extensibleTableQuestion.MinRows = rowLimit.MinRows;
          extensibleTableQuestion.MaxRows = rowLimit.MaxRows;

          return extensibleTableQuestion;
        default:
          return null;
      }
    }

    /// <summary>
    /// Converts a value option, reading its Mapper and ValidationRules through the DAO.SimpleValue
    /// view. ValidationRules are copied into a new object only when present, and Regex is kept as
    /// is, including an empty string; table cells turn an empty Regex into null.
    /// </summary>
    public static ReportDefinition.SimpleValueOption DAOToDataModel(this DAO.SimpleValueOption simpleValueOption, ReportDefinition.SimpleValueQuestion question) {
      DataMappers.ViewModelMappers.IPropertyMapper mapper = ((DAO.SimpleValue)simpleValueOption).Mapper.DAOToDataModel();
      return new ReportDefinition.SimpleValueOption {
        Order = simpleValueOption.Order,
        Value = simpleValueOption.Value,
        NAAllowed = simpleValueOption.NAAllowed,
        ValidationRules = (((DAO.SimpleValue)simpleValueOption).ValidationRules == null) ? null :
          new ReportDefinition.ValidationRules {
            Regex = ((DAO.SimpleValue)simpleValueOption).ValidationRules.Regex,
            Comment = ((DAO.SimpleValue)simpleValueOption).ValidationRules.Comment,
            Required = ((DAO.SimpleValue)simpleValueOption).ValidationRules.Required,
          },
        Question = question,
        Mapper = mapper
      };
    }

    /// <summary>
    /// Converts a table header, optionally linking it to a single dictionary element found by
    /// reflection.
    /// </summary>
    public static ReportDefinition.TableHeader DAOToDataModel(this DAO.TableHeader tableHeader, ReportDefinition.FixedTableQuestion question) {

      // -1 marks a header without a dictionary; it later decides whether DictionaryElement is
      // created at all.
      int dictionaryElementId = -1;
      if (null != tableHeader.Dictionary) {
        // Unlike choice lists, an unresolvable dictionary type here throws an
        // ApplicationException.
        Type dType = Type.GetType(tableHeader.Dictionary.DictionaryType);
        if (dType != null) {
          // FieldName must name a public static field that holds one dictionary element, not a
          // collection. Its value is cast to DataModelDictionaryBase and only its Id is kept.
          FieldInfo fInfo = dType.GetField(
            tableHeader.Dictionary.FieldName,
            BindingFlags.Public | BindingFlags.Static
          );
          if (fInfo != null) {
            DataModelDictionaryBase dme = (DataModelDictionaryBase)fInfo.GetValue(null);
            dictionaryElementId = dme.Id;
          }else{
            throw new ApplicationException(string.Format("Field {0} in the dictionary type {1} not found!", tableHeader.Dictionary.FieldName, tableHeader.Dictionary.DictionaryType));
          }
        }else{
          throw new ApplicationException(string.Format("Dictionary type {0} not found!", tableHeader.Dictionary.DictionaryType));
        }

      }

      // HeaderType is converted between the two enums by its underlying numeric value. The
      // dictionary's type name, field name and flag are copied next to the resolved Id.
      return new ReportDefinition.TableHeader {
        DictionaryElement =
          (dictionaryElementId == -1) ? null :
          new ReportDefinition.TableHeaderDictionary {
            DictionaryElementId = dictionaryElementId,
            DictionaryType = tableHeader.Dictionary.DictionaryType,
            FieldName = tableHeader.Dictionary.FieldName,
            IsTrueIdentifyFieldName = tableHeader.Dictionary.IsTrueIdentifyFieldName,
          },
        Order = tableHeader.Order,
        HeaderType = (ReportDefinition.TableHeaderType)tableHeader.HeaderType,
        Value = tableHeader.Value,
        IsBold = tableHeader.IsBold,
        Question = question,
        IsRequired = tableHeader.IsRequired
      };
    }

    /// <summary>
    /// Converts a table cell with an optional mapper and an optional single-choice list built from
    /// a dictionary type.
    /// </summary>
    public static ReportDefinition.TableCell DAOToDataModel(this DAO.TableCell tableCell, ReportDefinition.FixedTableQuestion question) {
      DataMappers.ViewModelMappers.IPropertyMapper mapper = ((DAO.SimpleValue)tableCell).Mapper == null ? null : ((DAO.SimpleValue)tableCell).Mapper.DAOToDataModel();
      DAO.SingleChoiceOption daoSCO = tableCell.SingleChoiceOption;

      // Options has three outcomes for callers: null when the cell has no SingleChoiceOption, an
      // empty list when the dictionary type cannot be resolved, and a filled list otherwise.
      List<ReportDefinition.SingleChoiceOption> options = null;
      if (daoSCO != null) {
        Type t = Type.GetType(daoSCO.DictionaryType);
        options = new List<ReportDefinition.SingleChoiceOption>();
        if (t != null) {
          // Looks for a public static field first and falls back to a public static property with
          // the same name; an ApplicationException is thrown only when neither exists.
          FieldInfo fi = t.GetField(daoSCO.CollectionName, BindingFlags.Public | BindingFlags.Static);
          if (fi != null) {
            IList fields = (System.Array)fi.GetValue(null);

            foreach (object s in fields) {
              DataModelDictionaryBase dic = (DataModelDictionaryBase)s;

              // Cell options get Id, Value and running Order 0, 1, 2, … but no Question
              // back-reference, unlike question-level options.
              options.Add(new ReportDefinition.SingleChoiceOption {
                Id = dic.Id,
                Order = options.Count,
                Value = dic.Name
              });
            }
          }else{
            PropertyInfo pi = t.GetProperty(
              daoSCO.CollectionName,
              BindingFlags.Public | BindingFlags.Static
            );
            if (pi != null) {
              // The property's value is cast to System.Array, and its elements are converted the
              // same way as the field case.
              IList fields = (System.Array)pi.GetValue(Activator.CreateInstance(t), null);
              foreach (object s in fields) {
                DataModelDictionaryBase dic = (DataModelDictionaryBase)s;

                options.Add(new ReportDefinition.SingleChoiceOption {
                  Id = dic.Id,
                  Order = options.Count,
                  Value = dic.Name
                });
              }
            }else{
              throw new ApplicationException(string.Format("Type cannot be found for dictionary {0}", daoSCO.DictionaryType));
            }

          }
        }
        Array.Sort(options.ToArray(), (ReportDefinition.SingleChoiceOption o1, ReportDefinition.SingleChoiceOption o2) => {return o1.Order - o2.Order;});
      }


      // Column and Row are null when empty, otherwise parsed with int.Parse ("3" becomes 3), and a
      // non-numeric value throws FormatException. ValidationRules are copied only when present,
      // and an empty Regex becomes null.
      return new ReportDefinition.TableCell {
        Column = (string.IsNullOrEmpty(tableCell.Column)) ? null : (int?)int.Parse(tableCell.Column),
        Row = (string.IsNullOrEmpty(tableCell.Row)) ? null : (int?)int.Parse(tableCell.Row),
        IsCheckBox = tableCell.IsCheckBox,
        IsRadioButton = tableCell.IsRadioButton,
        Mapper = mapper,
        Question = question,
        SingleChoiceOptions = options,
        IsDate = tableCell.IsDate,
        IsHeader = tableCell.IsHeader,
        NAAllowed = tableCell.NAAllowed,
        ValidationRules = (((DAO.SimpleValue)tableCell).ValidationRules == null) ? null :
          new ReportDefinition.ValidationRules {
            Regex = string.IsNullOrEmpty(((DAO.SimpleValue)tableCell).ValidationRules.Regex) ? null : ((DAO.SimpleValue)tableCell).ValidationRules.Regex,
            Comment = ((DAO.SimpleValue)tableCell).ValidationRules.Comment,
            Required = ((DAO.SimpleValue)tableCell).ValidationRules.Required,
          },
        ViewModelCallBackName = tableCell.ViewModelCallBackName
      };
    }



    /// <summary>
    /// Converts a stored report record to the data model. The record holds no definition itself, so
    /// one is looked up from the service by a key built from VersionTypeId and ReportTypeId cast to
    /// ReportType.
    /// </summary>
    public static Quavivex.DataModel.Report.Report ToDataModel(this DAO.ReportDao reportDao, ReportDefinitionsService reportDefinitionsService) {
      ReportDefinitionKey key = new ReportDefinitionKey {
        VersionTypeId = reportDao.VersionTypeId,
        ReportType = (ReportType)reportDao.ReportTypeId
      };
      var report = new Report {
        IsLocked = reportDao.IsLocked,
        Id = reportDao.Id,
        UId = reportDao.UId,
        ReportDefinition = reportDefinitionsService.GetReportDefinitionByType(key),
        CreatedDate = reportDao.CreatedDate,
        ModifiedDate = reportDao.ModifiedDate,
        FilingType = reportDao.FilingType,
        ReportingMemberState = reportDao.ReportingMemberState,
        ReportingPeriodYear = reportDao.ReportingPeriodYear,
        ReportingPeriodType = reportDao.ReportingPeriodType,
        ReportingPeriodEndDate = reportDao.ReportingPeriodEndDate,
        ReportingPeriodStartDate = reportDao.ReportingPeriodStartDate,
        VersionTypeId = reportDao.VersionTypeId
      };
      return report;
    }

    /// <summary>
    /// Reverse of ToDataModel. ReportTypeId comes from report.ReportDefinition, so the report needs
    /// a definition, while VersionTypeId comes from the report itself. A round trip returns the
    /// same field values, provided the service hands back a definition of the requested type.
    /// </summary>
    public static DAO.ReportDao ToEntity(this Report report) {
      return new DAO.ReportDao {
        IsLocked = report.IsLocked,
        Id = report.Id,
        UId = report.UId,
        ReportTypeId = (int)report.ReportDefinition.ReportType,
        CreatedDate = report.CreatedDate,
        ModifiedDate = report.ModifiedDate,
        ReportingPeriodStartDate = report.ReportingPeriodStartDate,
        ReportingMemberState = report.ReportingMemberState,
        ReportingPeriodYear = report.ReportingPeriodYear,
        ReportingPeriodType = report.ReportingPeriodType,
        FilingType = report.FilingType,
        ReportingPeriodEndDate = report.ReportingPeriodEndDate,
        VersionTypeId = report.VersionTypeId
      };
    }

    /// <summary>
    /// Builds only a definition header (report type, version and data model type); no sections are
    /// converted here. DataModelType is null when the type name cannot be resolved.
    /// </summary>
    public static ReportDefinition.ReportDefinition DAOToDataModel(this DAO.ReportDefinition reportDefinition) {
      return new ReportDefinition.ReportDefinition {
        ReportType = (ReportDefinition.ReportType)reportDefinition.ReportType,
        DataModelType = Type.GetType(reportDefinition.DataModelTypeName),
        VersionTypeId = reportDefinition.VersionTypeId
      };
    }
  }
}
