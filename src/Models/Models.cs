/*
 * Plain data types passed between the client and the absence service. They cover the OAuth request
 * and response shapes, whose JSON names come from Newtonsoft JsonProperty attributes, and token
 * holders. They also cover lookup records for absence codes and employees, the ReportRequest sent
 * to report queries and the WebserviceResultLine rows those queries return. Three enums fix the
 * language, request type and overtime choices for a report. None of the types check their values,
 * every property is freely settable, and a field left unset keeps its CLR default, which is sent
 * as is.
 */
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LanneVio.Models
{
    /// <summary>
    /// Input for the token request: ClientCredentialsFlow requires a non-empty ClientId and sends
    /// Token as the JWT client assertion.
    /// </summary>
    public class AuthInfo
    {
        public AuthInfo()
        {
            // Set once here and kept unless a caller overwrites it; the grant name is the only
            // value this type supplies on its own.
            GrantType = "client_credentials";
        }

        [JsonProperty(PropertyName = "scope")]
        public string Scope { get; set; }

        [JsonProperty(PropertyName = "client_id")]
        public string ClientId { get; set; }

        [JsonProperty(PropertyName = "grant_type")]
        public string GrantType { get; set; }
        /// <summary>
        /// A JsonProperty with no name opts the property in under its own name, so it is written as
        /// Token rather than as a snake_case key.
        /// </summary>
        [JsonProperty]
        public string Token { get; set; }
    }

    public class AuthResponse
    {
        [JsonProperty(PropertyName = "token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// In the OAuth token response format expires_in counts seconds; here it is a long, while
        /// TokenResponse and Token hold it as an int.
        /// </summary>
        [JsonProperty(PropertyName = "expires_in")]
        public long ExpiresIn { get; set; }

        [JsonProperty(PropertyName = "ext_expires_in")]
        public long ExtExpiresIn { get; set; }

        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }
    }

    /// <summary>
    /// Has the same four members as Token but no explicit constructor. DisplayName is
    /// component-model metadata that Newtonsoft does not read, so the JSON names stay the C#
    /// property names.
    /// </summary>
    public class TokenResponse
    {
        [DisplayName("access_token")]
        public string AccessToken { get; set; }

        [DisplayName("token_type")]
        public string TokenType { get; set; }

        [DisplayName("expires_in")]
        public int ExpiresIn { get; set; }

        [DisplayName("error_msg")]
        public string ErrorMsg { get; set; }
    }

    /// <summary>
    /// Same shape as TokenResponse, but built through its constructor, which copies all four values
    /// without checks, so a null accessToken is stored as is.
    /// </summary>
    public class Token
    {
        public Token(string accessToken, string tokenType, int expiresIn, string errorMsg)
        {
            AccessToken = accessToken;
            TokenType = tokenType;
            ExpiresIn = expiresIn;
            ErrorMsg = errorMsg;
        }

        [DisplayName("access_token")]
        public string AccessToken { get; set; }

        [DisplayName("token_type")]
        public string TokenType { get; set; }

        [DisplayName("expires_in")]
        public int ExpiresIn { get; set; }

        [DisplayName("error_msg")]
        public string ErrorMsg { get; set; }
    }

    /// <summary>
    /// Id is an int while WebserviceResultLine.AbsenceCodeId is a string, so matching a result line
    /// to its code needs a conversion, e.g. Id 12 against "12".
    /// </summary>
    public class AbsenceCode
    {
        public AbsenceCode(int id, string label, string code)
        {
            Id = id;
            Label = label;
            Code = code;
        }

        public int Id { get; set; }
        public string Label { get; set; }
        public string Code { get; set; }
    }

    public class Employee
    {
        public Employee(string employerNumber, string employeeNumber, string firstName, string lastName, string currentWorkscheme,
            DateTime? startDate, DateTime? endDate)
        {
            EmployerNumber = employerNumber;
            EmployeeNumber = employeeNumber;
            FirstName = firstName;
            LastName = lastName;
            CurrentWorkscheme = currentWorkscheme;
            StartDate = startDate;
            EndDate = endDate;
        }

        public string EmployerNumber { get; set; }
        public string EmployeeNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CurrentWorkscheme { get; set; }
        /// <summary>
        /// Both dates are nullable, so an employee record may carry neither date, either one or
        /// both.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }

    /// <summary>
    /// Parameters of a report query, filled property by property through the implicit parameterless
    /// constructor. Unset members keep their defaults: Language Nl, RequestType Absences,
    /// RequestOvertime WithOvertime, FromDate and UntilDate DateTime.MinValue, and ChangedSinceDate
    /// null. Nothing ties UntilDate to FromDate.
    /// </summary>
    public class ReportRequest
    {

        private Languages languageField;

        private System.DateTime fromDateField;

        private System.DateTime untilDateField;

        private string employerNumberField;

        private string employeeNumberField;

        private RequestType requestTypeField;

        private RequestOvertime requestOvertimeField;

        private System.Nullable<System.DateTime> changedSinceDateField;

        public Languages Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        public System.DateTime FromDate
        {
            get
            {
                return this.fromDateField;
            }
            set
            {
                this.fromDateField = value;
            }
        }

        public System.DateTime UntilDate
        {
            get
            {
                return this.untilDateField;
            }
            set
            {
                this.untilDateField = value;
            }
        }

        public string EmployerNumber
        {
            get
            {
                return this.employerNumberField;
            }
            set
            {
                this.employerNumberField = value;
            }
        }

        public string EmployeeNumber
        {
            get
            {
                return this.employeeNumberField;
            }
            set
            {
                this.employeeNumberField = value;
            }
        }

        public RequestType RequestType
        {
            get
            {
                return this.requestTypeField;
            }
            set
            {
                this.requestTypeField = value;
            }
        }

        public RequestOvertime RequestOvertime
        {
            get
            {
                return this.requestOvertimeField;
            }
            set
            {
                this.requestOvertimeField = value;
            }
        }

        /// <summary>
        /// With IsNullable true, XmlSerializer writes a null value as an element marked xsi:nil
        /// instead of leaving the element out; this is the only nullable member and the only XML
        /// attribute in the class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> ChangedSinceDate
        {
            get
            {
                return this.changedSinceDateField;
            }
            set
            {
                this.changedSinceDateField = value;
            }
        }
    }

    /// <summary>
    /// Separate from the same-named enum in LanneVio.AbsencesWebServiceV2, but the members are in
    /// the same order, so a numeric cast maps Nl 0, Fr 1 and En 2 across; reordering either list
    /// breaks that mapping.
    /// </summary>
    public enum Languages
    {
        Nl,

        Fr,

        En,
    }

    /// <summary>
    /// Also lines up with the LanneVio.AbsencesWebServiceV2 copy: Absences 0,
    /// AbsencesAndSuspensions 1, FullDaySpec 2.
    /// </summary>
    public enum RequestType
    {
        Absences,

        AbsencesAndSuspensions,

        FullDaySpec,
    }

    /// <summary>
    /// WithOvertime is 0, so a ReportRequest that never sets RequestOvertime asks for results with
    /// overtime.
    /// </summary>
    public enum RequestOvertime
    {
        WithOvertime,

        WithoutOvertime,
    }

    /// <summary>
    /// One row of a report result. Every member is a plain field-backed property, and Id,
    /// AbsenceCodeId, DayPart, Status and Layer are strings with no fixed set of values in this
    /// code.
    /// </summary>
    public class WebserviceResultLine
    {

        private string employerNumberField;

        private string employeeNumberField;

        private string firstNameField;

        private string lastNameField;

        /// <summary>
        /// Not nullable: a row built without a date holds DateTime.MinValue, as does
        /// LastModificationDate.
        /// </summary>
        private System.DateTime dateField;

        private string dayPartField;

        /// <summary>
        /// The original and interpreted figures each come paired with their own unit string, so
        /// read each amount together with its unit; decimal keeps fractions such as 0.5 exact.
        /// </summary>
        private decimal originalAmountField;

        private string originalMeasureUnitField;

        private decimal interpretedAmountField;

        private string interpretedMeasureUnitField;

        private string absenceCodeIdField;

        private string absenceCodeLabelField;

        private string layerField;

        private string statusField;

        private string shiftCodeField;

        private System.DateTime lastModificationDateField;

        private string idField;

        public string EmployerNumber
        {
            get
            {
                return this.employerNumberField;
            }
            set
            {
                this.employerNumberField = value;
            }
        }

        public string EmployeeNumber
        {
            get
            {
                return this.employeeNumberField;
            }
            set
            {
                this.employeeNumberField = value;
            }
        }

        public string FirstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                this.firstNameField = value;
            }
        }

        public string LastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                this.lastNameField = value;
            }
        }

        public System.DateTime Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        public string DayPart
        {
            get
            {
                return this.dayPartField;
            }
            set
            {
                this.dayPartField = value;
            }
        }

        public decimal OriginalAmount
        {
            get
            {
                return this.originalAmountField;
            }
            set
            {
                this.originalAmountField = value;
            }
        }

        public string OriginalMeasureUnit
        {
            get
            {
                return this.originalMeasureUnitField;
            }
            set
            {
                this.originalMeasureUnitField = value;
            }
        }

        public decimal InterpretedAmount
        {
            get
            {
                return this.interpretedAmountField;
            }
            set
            {
                this.interpretedAmountField = value;
            }
        }

        public string InterpretedMeasureUnit
        {
            get
            {
                return this.interpretedMeasureUnitField;
            }
            set
            {
                this.interpretedMeasureUnitField = value;
            }
        }

        public string AbsenceCodeId
        {
            get
            {
                return this.absenceCodeIdField;
            }
            set
            {
                this.absenceCodeIdField = value;
            }
        }

        public string AbsenceCodeLabel
        {
            get
            {
                return this.absenceCodeLabelField;
            }
            set
            {
                this.absenceCodeLabelField = value;
            }
        }

        public string Layer
        {
            get
            {
                return this.layerField;
            }
            set
            {
                this.layerField = value;
            }
        }

        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public string ShiftCode
        {
            get
            {
                return this.shiftCodeField;
            }
            set
            {
                this.shiftCodeField = value;
            }
        }

        public System.DateTime LastModificationDate
        {
            get
            {
                return this.lastModificationDateField;
            }
            set
            {
                this.lastModificationDateField = value;
            }
        }

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
}
