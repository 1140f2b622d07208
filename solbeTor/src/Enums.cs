/*
 * Declares the enums shared by the model types: save and enrollment outcomes, user roles,
 * attendance direction, button use, verification and identifier kinds, and rejection reasons.
 * Description attributes give the display text that EnumDescription.Get returns and
 * EnumEx.GetValueFromDescription matches. Members without one fall back to their name.
 */
using System.ComponentModel;

namespace solbeTor
{
    /// <summary>
    /// Outcome of saving a person; its numbers differ from the matching SaveDataStatus members,
    /// e.g. PersonExist is 2 but PersonExists is 407.
    /// </summary>
    public enum SavePersonStatus 
    { 
        OK = 0,
        NoId = 1,
        PersonExist = 2,
        CardExists = 3, 
        FingerPrintExists = 4,
        FaceExists = 5
    }

    /// <summary>
    /// Role of a person; PersonPersonalData defaults to User, and Person.UserTypeName shows these
    /// descriptions.
    /// </summary>
    public enum UserType
    {
        [Description("Uživatel")]
        User = 0,
        [Description("Administrátor")]
        Administrator = 1,
        [Description("Personalista")]
        PersonnelOfficer = 2
    }

    /// <summary>
    /// OK is 100, and the errors run without gaps from NoData at 400 to SetDevicePassword at 421.
    /// </summary>
    public enum SaveDataStatus
    {
        OK = 100,
        [Description("No data")]
        NoData = 400,
        [Description("Local database connection error")]
        ConnectionError = 401, 
        [Description("No data to save")]
        NoDataToSave = 402,
        /// <summary>
        /// Has no Description, so EnumDescription.Get returns the name TransactionNotConfirm.
        /// </summary>
        TransactionNotConfirm = 403,
        [Description("Too long label")]
        TooLongString = 404,
        [Description("Local database error")]
        DatabaseError = 405,
        [Description("Person must have Id > 0")]
        PersonWithoutId = 406,
        [Description("Person already exists")]
        PersonExists = 407,
        [Description("Person card exists")]
        PersonCardExists = 408, 
        [Description("Attendance button doesn't exist")]
        AttendanceButtonDoesntExist = 409,
        [Description("Work code doesn't exist")]
        WorkCodeDoesntExist = 410,
        [Description("Person doesn't exist")]
        PersonDoesntExist = 411,
        [Description("No parameters")]
        NoParameters = 412,
        [Description("Wrong parameters format")]
        WrongParametersFormat = 413,
        [Description("Set Net Adapter Parameter Error")]
        SetNetAdapterParameterError = 414,
        [Description("Set DateTime Error")]
        SetDateTimeError = 415,
        [Description("Set Display Brightness Error")]
        SetBrightnessError = 416,
        [Description("Unknown Error")]
        UnknownError = 417,
        [Description("Person fingerprint exists")]
        PersonFingerprintExists = 418,
        [Description("Person face exists")]
        PersonFaceExists = 419,
        [Description("Set timezone setting error")]
        SetTimeZoneSettingError = 420,
        [Description("Set device password error")]
        SetDevicePassword = 421
    }

    public enum AttendanceRecordStatus
    {
        Arrival = 0,
        Departure = 1
    }
   
    /// <summary>
    /// Type of AttendanceButton.AttendanceButtonUsing; its two members match that class's
    /// StatusCode and WorkCode properties.
    /// </summary>
    public enum AttendanceButtonUsingType
    {
        Status = 0,
        WorkCode = 1
    }

    /// <summary>
    /// Stored as a short in AttendanceRecordInput.VerifyTypeId; these numbers differ from
    /// IdentifierType, where Face is 2, not 3.
    /// </summary>
    public enum VerifyType
    {
        [Description("ByCard")]
        Card = 0,
        [Description("ByFingerprint")]
        FingerPrint = 1,
        [Description("ByPassword")]
        Password = 2,
        [Description("ByFace")]
        Face = 3
    }

    public enum IdentifierType
    {
        Card = 0,
        FingerPrint = 1,
        Face = 2
    }

    public enum RejectionReason
    {
        UnknownFingerPrint = 0,
        UnknownCard = 1,
        OtherReason = 2
    }
    
    /// <summary>
    /// None is 2, not 0, so a default-initialized value reads as Verification.
    /// </summary>
    public enum ReadIdentifierStatus
    {
        Verification = 0,
        Enrollment = 1,
        None =2
    }

    public enum EnrollmentResult
    {
        NewChipOK = 0,
        NewFingerprint1st = 1,
        NewFingerprint2nd = 2,
        NewFingerprintOK = 3,
        NewFingerprintDeficientQuality = 4,
        NewFingerprintHasBeenRegistered = 5,
        ChipHasBeenUsed = 6,
        TimeIsOut = 7,        
        EnrollmentError = 8
    }

    /// <summary>
    /// With no explicit numbers, OK is 0 and the others are 1 and 2.
    /// </summary>
    public enum ChangePersonCardStatus
    {
        OK,
        PersonAlreadyHasHadeCard,
        CardHasBeenAlreadyUsed
    }
}
