/*
 * Pairs a period name with its ReportingPeriodType: setting Name looks up the type of that name in
 * FormPFReportingPeriods and assigns it, so Type follows Name.
 */
using System;
using System.Linq;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.UI.ViewModels
{
    public class ReportingPeriodTypes : ViewModelBase
    {
        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value) return;

                _name = value;
                // A name with no match sets Type to null.
                Type = ReportingPeriodType.FormPFReportingPeriods.FirstOrDefault(x => x.Name.Equals(value));

                NotifyPropertyChanged(() => Name);
            }
        }

        private ReportingPeriodType _type;
        public ReportingPeriodType Type
        {
            get
            {
                return _type;
            }
            set
            {
                // While Type is null, any value is stored and announced.
                if (_type != null && _type.Equals(value)) return;

                _type = value;
                NotifyPropertyChanged(()=>Type);
            }
        }
    }
}
