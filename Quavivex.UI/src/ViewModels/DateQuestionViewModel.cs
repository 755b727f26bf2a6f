/*
 * Date question that holds its date as a string: saving parses it and writes a DateTime or null to
 * the model, and loading shows a DateTime as a short date, any other value as its string form, and
 * null as null.
 */
using System;
using Quavivex.DataModel.Report.ReportDefinition;

namespace Quavivex.UI.ViewModels
{
    internal class DateQuestionViewModel : QuestionViewModel
    {
        private string _value;
        public string Value
        {
            get { return _value; }
            set
            {
                if (_value == value) return;
                _value = value;
                NotifyPropertyChanged(() => Value);
            }
        }

        public override string IsValid(bool allowEmpty)
        {
            // With allowEmpty the empty string is returned, meaning valid, without checking Value.
            if (allowEmpty) return string.Empty;

            if (String.IsNullOrEmpty(_value) && IsRequired)
                return String.Format("Question {0} is required!", Text);

            return null;
        }

        public override void SaveToModel(object model, object rootModel)
        {
            if (model == rootModel)
                model = MoveToModelProperty(model);

            DateTime date;

            // Parsing uses the current culture, so text that does not parse, including an empty
            // Value, is saved as null.
            if(DateTime.TryParse(Value, out date))
                Mapper.MapViewModelToModel(model, rootModel, date);
            else
                Mapper.MapViewModelToModel(model, rootModel, null);
        }

        public override void LoadFromModel(object model, object rootModel)
        {
            if (model == rootModel)
                model = MoveToModelProperty(model);

                var mappeModel = Mapper.MapModelToViewModel(model, rootModel);

            if (mappeModel == null)
            {
                Value = null;
                return;
            }

            if (mappeModel is DateTime)
            {
                // Formatted with the current culture's short date pattern.
                Value = ((DateTime)mappeModel).ToShortDateString();
            }
            else
                Value = Mapper.MapModelToViewModel(model, rootModel).ToString();
        }
    }
}
