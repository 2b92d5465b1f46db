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

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetAbsenceCodesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAbsenceCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public LanneVio.Models.AbsenceCode[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((LanneVio.Models.AbsenceCode[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetAbsenceReportExtendedWithParametersCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAbsenceReportExtendedWithParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public LanneVio.Models.WebserviceResultLine[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((LanneVio.Models.WebserviceResultLine[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetAbsenceReportExtendedWithSimpleParametersCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAbsenceReportExtendedWithSimpleParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public LanneVio.Models.WebserviceResultLine[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((LanneVio.Models.WebserviceResultLine[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetEmployeesCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetEmployeesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public LanneVio.Models.Employee[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((LanneVio.Models.Employee[])(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class GetRemainingEmployeeMonthsForTodayCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetRemainingEmployeeMonthsForTodayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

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
