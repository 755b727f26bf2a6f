/*
 * Holds one stored report's settings as a bindable object, used as the report list's entry and as
 * the data context of the create/update report dialog. Setting ReportType looks up the report
 * definition to learn the data model type and, for Form PF, resets the filing type and reporting
 * period choices. FilingType, ReportingPeriodType, the dates and the other dialog inputs raise
 * IsDialogOkEnabled, so the dialog's OK button follows them. Update and SaveData stamp the
 * modification time, clear ReportTypeEnabled and hand a data model built from this object to the
 * application's report service.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.Services;
using Quavivex.UI.Commands;
using Quavivex.UI.Extensions;
using Quavivex.UI.Views;

namespace Quavivex.UI.ViewModels
{
	public class StoredReportViewModel : ViewModelBase
	{
		/// <summary>
		/// Used by the ReportType setter to resolve the definition; the constructor falls back to
		/// the application-wide instance when none is passed, so it is set before any ReportType
		/// assignment.
		/// </summary>
		public ReportDefinitionsService ReportDefinitionsService { get; set; }

		private bool _isLocked;

		public bool IsLocked
		{
			get { return _isLocked; }
			set
			{
				if (_isLocked == value)
				{
					return;
				}
				_isLocked = value;
				NotifyPropertyChanged(() => IsLocked);
			}
		}

		private long _id;

		public long Id
		{
			get { return _id; }
			set
			{
				if (_id == value)
				{
					return;
				}
				_id = value;
				NotifyPropertyChanged(() => Id);
			}
		}

		private string _uId;

		public string UId
		{
			get { return _uId; }
			set
			{
				if (_uId == value)
				{
					return;
				}
				_uId = value;
				NotifyPropertyChanged(() => UId);
			}
		}

		private ReportType _reportType;

		public ReportType ReportType
		{
			get
			{
				return _reportType;
			}
			set
			{
				// The early return also needs DataModelType to be set already, so the first
				// assignment of any value, the default one included, always runs the definition
				// lookup below.
				if (_reportType == value && DataModelType != null)
				{
					return;
				}
				_reportType = value;
				var reportDefinitioKey = new ReportDefinitionKey
				{
					ReportType = _reportType
				};
				var definition = ReportDefinitionsService.GetReportDefinitionByType(reportDefinitioKey);

				DataModelType = definition.DataModelType;
				
				// Only Form PF replaces the choice lists; any other type keeps the lists that were
				// there. Setting VersionType to null here also clears ReportingPeriodType through
				// the VersionType setter.
				switch (_reportType)
				{
					case ReportType.FormPF:
						FilingTypes = new ObservableCollection<FilingType>(FilingType.FormPFFilingTypes.ToList());
						ReportingPeriodTypes = new ObservableCollection<ReportingPeriodType>(ReportingPeriodType.FormPFReportingPeriods.ToList());
						VersionType = null;
						AifmdQuestionsVisibility = Visibility.Collapsed;
						break;
				}
				// Runs after the switch so the Form PF question visibility is computed against the
				// new type and the current filing type.
				ChangeFormPFQuestionVisibility();
				NotifyPropertyChanged(() => ReportType);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
				NotifyPropertyChanged(() => FilingTypes);
				NotifyPropertyChanged(() => VersionTypes);
				NotifyPropertyChanged(() => ReportingPeriodTypes);
				NotifyPropertyChanged(() => AifmdQuestionsVisibility);
			}
		}

		/// <summary>
		/// Computed on every read and never stored; each setter whose value it reads raises its
		/// change notification.
		/// </summary>
		public bool IsDialogOkEnabled
		{
			get
			{
				switch (ReportType)
				{
					case ReportType.FormPF:
						// && binds tighter than ||, so OK is refused when no filing type is
						// chosen, or when no period is chosen and the filing is neither Final nor
						// Transition. Example: Final with a null period passes; any other filing
						// with a null period fails.
						if (FilingType == null ||
							ReportingPeriodType == null && !FilingType.Equals(FilingType.Final) && !FilingType.Equals(FilingType.Transition))
						{
							return false;
						}
						break;
					// Any report type other than Form PF keeps OK disabled.
					default:
						return false;
				}
				return true;
			}
		}

		public ObservableCollection<FilingType> FilingTypes { get; set; }

		public ObservableCollection<VersionType> VersionTypes { get; set; }

		private VersionType _versionType { get; set; }

		public VersionType VersionType
		{
			get
			{
				return _versionType;
			}
			set
			{
				// An equal value stores nothing and only raises a ReportingPeriodType
				// notification; a null current value always falls through to assignment.
				if (_versionType != null && _versionType.Equals(value))
				{
					NotifyPropertyChanged(() => ReportingPeriodType);
					return;
				}
				_versionType = value;
				// Each of the two AIFMD versions picks its own period list; any other version,
				// null included, leaves ReportingPeriodTypes unchanged.
				if (_versionType == VersionType.AIFMDVersion1_1)
				{
					ReportingPeriodTypes = new ObservableCollection<ReportingPeriodType>(ReportingPeriodType.AIFMDReportingPeriods);
				}
				if (_versionType == VersionType.AIFMDVersion1_2)
				{
					ReportingPeriodTypes = new ObservableCollection<ReportingPeriodType>(ReportingPeriodType.AIFMDReportingPeriods1_2);
				}
				// The chosen period is cleared on every version assignment that gets past the
				// check above, including one to null.
				ReportingPeriodType = null;
				NotifyPropertyChanged(() => ReportingPeriodTypes);
				NotifyPropertyChanged(() => ReportingPeriodType);
				NotifyPropertyChanged(() => VersionType);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
			}
		}

		private FilingType _filingType;

		public FilingType FilingType
		{
			get
			{
				return _filingType;
			}
			set
			{
				// A null current value always falls through, so assigning null again still reruns
				// the visibility check.
				if (_filingType != null && _filingType.Equals(value))
				{
					return;
				}
				_filingType = value;
				// Final and Transition filings hide the Form PF questions, so visibility is
				// recomputed on every filing change.
				ChangeFormPFQuestionVisibility();
				NotifyPropertyChanged(() => FilingType);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
			}
		}

		public ObservableCollection<ReportingPeriodType> ReportingPeriodTypes { get; set; }

		private ReportingPeriodType _reportingPeriodType;

		public ReportingPeriodType ReportingPeriodType
		{
			get
			{
				return _reportingPeriodType;
			}
			set
			{
				if (_reportingPeriodType == value)
				{
					return;
				}
				_reportingPeriodType = value;
				NotifyPropertyChanged(() => ReportingPeriodType);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
			}
		}

		public ObservableCollection<Country> ReportingMemberStates { get; set; }

		private Country _reportingMemberStates;
		public Country ReportingMemberState
		{
			get
			{
				return _reportingMemberStates;
			}
			set
			{
				if (_reportingMemberStates == value)
				{
					return;
				}
				_reportingMemberStates = value;
				NotifyPropertyChanged(() => ReportingMemberState);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
			}
		}

		private Type _dataModelType;

		/// <summary>
		/// Raises no change notification; the ReportType setter reads it to decide whether a
		/// repeated assignment can be skipped.
		/// </summary>
		public Type DataModelType
		{
			get { return _dataModelType; }
			set
			{
				_dataModelType = value;
			}
		}

		private DateTime _createdDate;

		public DateTime CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (_createdDate == value)
				{
					return;
				}
				_createdDate = value;
				NotifyPropertyChanged(() => CreatedDate);
			}
		}

		private DateTime _modifiedDate;

		public DateTime ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (_modifiedDate == value)
				{
					return;
				}
				_modifiedDate = value;
				NotifyPropertyChanged(() => ModifiedDate);
			}
		}

		private DateTime _periodEndDate;
		public DateTime PeriodEndDate
		{
			get { return _periodEndDate; }
			set
			{
				if (value == _periodEndDate)
				{
					return;
				}
				_periodEndDate = value;
				NotifyPropertyChanged(() => PeriodEndDate);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
			}
		}

		private DateTime _reportingStartDate;
		public DateTime ReportingStartDate
		{
			get { return _reportingStartDate; }
			set
			{
				if (value == _reportingStartDate)
				{
					return;
				}
				_reportingStartDate = value;
				NotifyPropertyChanged(() => ReportingStartDate);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
			}
		}

		private Visibility _aifmdQuestionsVisibility;

		public Visibility AifmdQuestionsVisibility
		{
			get { return _aifmdQuestionsVisibility; }
			set
			{
				if (value == _aifmdQuestionsVisibility)
				{
					return;
				}
				_aifmdQuestionsVisibility = value;
				NotifyPropertyChanged(() => AifmdQuestionsVisibility);
			}
		}

		private Visibility _formPFQuestionVisibility;

		public Visibility FormPFQuestionVisibility
		{
			get { return _formPFQuestionVisibility; }
			set
			{
				if (value == _formPFQuestionVisibility)
				{
					return;
				}
				_formPFQuestionVisibility = value;
				NotifyPropertyChanged(() => FormPFQuestionVisibility);
			}
		}

		private bool _copyDataFromPreviousReport;
		public bool CopyDataFromPreviousReport
		{
			get { return _copyDataFromPreviousReport; }
			set
			{
				if (_copyDataFromPreviousReport == value)
				{
					return;
				}
				_copyDataFromPreviousReport = value;
				NotifyPropertyChanged(() => CopyDataFromPreviousReport);
			}
		}

		private bool _copyDataFromPreviousReportEnabled;
		public bool CopyDataFromPreviousReportEnabled
		{
			get { return _copyDataFromPreviousReportEnabled; }
			set
			{
				if (_copyDataFromPreviousReportEnabled == value)
				{
					return;
				}
				_copyDataFromPreviousReportEnabled = value;
				NotifyPropertyChanged(() => CopyDataFromPreviousReportEnabled);
			}
		}

		private bool _reportTypeEnabled;
		public bool ReportTypeEnabled
		{
			get { return _reportTypeEnabled; }
			set
			{
				if (_reportTypeEnabled == value)
				{
					return;
				}
				_reportTypeEnabled = value;
				NotifyPropertyChanged(() => ReportTypeEnabled);
			}
		}

		private string _reportingPeriodYear;
		public string ReportingPeriodYear
		{
			get
			{
				return _reportingPeriodYear;
			}
			set
			{
				if (_reportingPeriodYear == value)
				{
					return;
				}
				_reportingPeriodYear = value;
				NotifyPropertyChanged(() => ReportingPeriodYear);
				NotifyPropertyChanged(() => IsDialogOkEnabled);
			}
		}

		public ObservableCollection<FundViewModel> ReportFunds { get; set; }

		/// <summary>
		/// Starts with the Form PF filing and period lists, the AIFMD country list and both dates
		/// at the current local time. ReportType is not assigned here, so DataModelType stays null
		/// until it is.
		/// </summary>
		public StoredReportViewModel(ReportDefinitionsService reportDefinitionsService = null)
		{
			ReportDefinitionsService = reportDefinitionsService ?? App.ReportDefinitionsService;

			ReportFunds = new ObservableCollection<FundViewModel>();
            
            FilingTypes = new ObservableCollection<FilingType>(FilingType.FormPFFilingTypes.ToList());
			ReportingPeriodTypes = new ObservableCollection<ReportingPeriodType>(ReportingPeriodType.FormPFReportingPeriods.ToList());
			ReportingMemberStates = new ObservableCollection<Country>(Country.AIFMDAllCountries.ToList());
			PeriodEndDate = DateTime.Now;
			ReportingStartDate = DateTime.Now;
			AifmdQuestionsVisibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Initializer assignments run in the order written. ReportType comes first: its setter
		/// resets the Form PF lists and clears ReportingPeriodType, which is then copied
		/// afterwards. VersionType and PeriodEndDate are not copied. ReportFunds gets a new
		/// collection holding the same fund objects.
		/// </summary>
		public StoredReportViewModel Clone()
		{
			return new StoredReportViewModel(ReportDefinitionsService)
			{
				Id = Id,
				UId = UId,
				ReportType = ReportType,
				CreatedDate = CreatedDate,
				ModifiedDate = ModifiedDate,
				AifmdQuestionsVisibility = AifmdQuestionsVisibility,
				ReportingPeriodType = ReportingPeriodType,
				FilingType = FilingType,
				ReportingStartDate = ReportingStartDate,
				ReportingMemberState = ReportingMemberState,
				ReportingPeriodYear = ReportingPeriodYear,
				CopyDataFromPreviousReport = CopyDataFromPreviousReport,
				CopyDataFromPreviousReportEnabled = CopyDataFromPreviousReportEnabled,
				ReportTypeEnabled = ReportTypeEnabled,
				ReportFunds = new ObservableCollection<FundViewModel>(ReportFunds),
				DataModelType = DataModelType
			};
		}

		/// <summary>
		/// ReportTypeEnabled and ModifiedDate are set before ToDataModel, so the stored record
		/// carries the new time.
		/// </summary>
		public void Update()
		{
			ReportTypeEnabled = false;
			ModifiedDate = DateTime.Now;
			App.ReportService.UpdateReport(this.ToDataModel());
		}

		/// <summary>
		/// Returns the report service's answer; the list view model drops the entry only when this
		/// is true.
		/// </summary>
		public bool Delete()
		{
			return App.ReportService.DeleteReport(UId);
		}

		/// <summary>
		/// Runs the same steps as Update.
		/// </summary>
		public void SaveData()
		{
			ReportTypeEnabled = false;
			ModifiedDate = DateTime.Now;
			App.ReportService.UpdateReport(this.ToDataModel());
		}

		/// <summary>
		/// Collapses the Form PF questions only for a Form PF report whose filing is Final or
		/// Transition; every other case, no filing type yet included, shows them.
		/// </summary>
		private void ChangeFormPFQuestionVisibility()
		{
			if (ReportType == ReportType.FormPF && FilingType != null)
			{
				if (FilingType.Equals(FilingType.Final) || FilingType.Equals(FilingType.Transition))
				{
					FormPFQuestionVisibility = Visibility.Collapsed;
					return;
				}
			}

			FormPFQuestionVisibility = Visibility.Visible;
		}
	}
}
