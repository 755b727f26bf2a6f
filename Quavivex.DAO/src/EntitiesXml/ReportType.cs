/*
 * Report families; each member carries matching Description attribute text.
 */
using System.ComponentModel;

namespace Quavivex.DAO.EntitiesXml
{
    public enum ReportType
    {
        [Description("FormPF")]
        FormPF,
        [Description("AIFMD")]
        AIFMD
    }
}
