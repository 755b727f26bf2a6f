/*
 * Describes a report layout: its type, version, data model Type and the top-level sections of its
 * tree.
 */
using System;
using System.Collections.Generic;

namespace Quavivex.DataModel.Report.ReportDefinition
{
	public class ReportDefinition
	{
		public ReportType ReportType{ get; set;}

		public Type DataModelType{ get; set;}

		public ICollection<Section> RootSections{ get; set;}

	    public int? VersionTypeId { get; set; }
	}
}
