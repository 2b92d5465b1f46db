using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LanneVio.AbsencesWebServiceV2
{
    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetAbsenceCodesCompletedEventHandler(object sender, GetAbsenceCodesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetAbsenceReportExtendedWithParametersCompletedEventHandler(object sender, GetAbsenceReportExtendedWithParametersCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetAbsenceReportExtendedWithSimpleParametersCompletedEventHandler(object sender, GetAbsenceReportExtendedWithSimpleParametersCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetEmployeesCompletedEventHandler(object sender, GetEmployeesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetRemainingEmployeeMonthsForTodayCompletedEventHandler(object sender, GetRemainingEmployeeMonthsForTodayCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetVersionCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://jalnera.com/jalderoabsencewebservicev2")]
    public enum Languages
    {
        Nl,

        Fr,

        En,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://jalnera.com/jalderoabsencewebservicev2")]
    public enum RequestOvertime
    {
        WithOvertime,

        WithoutOvertime,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://jalnera.com/jalderoabsencewebservicev2")]
    public enum RequestType
    {
        Absences,

        AbsencesAndSuspensions,

        FullDaySpec,
    }
}
