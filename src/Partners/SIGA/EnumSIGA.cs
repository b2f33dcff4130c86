/*
 * Defines the numeric codes exchanged with SIGA: the kind of a pick-day movement and the result
 * code of a call. Both enums start at 1, so a default or unset value of 0 matches no named member.
 */
namespace QuabeLor.Partners.SIGA {
    using System.ComponentModel;
    
    
    /// <summary>
    /// Each cancellation value is one above the action it cancels: Marcacao 1 is undone by
    /// AnulacaoMarcacao 2, and Presenca 3 by AnulacaoPresenca 4.
    /// </summary>
    public enum PickDayType {
        
        Marcacao = 1,
        
        AnulacaoMarcacao = 2,
        
        Presenca = 3,
        
        AnulacaoPresenca = 4,
    }
    
    
    /// <summary>
    /// Values are explicit, so reordering members does not change the numbers they stand for.
    /// </summary>
    public enum SIGAResponseCode {
        
        /// <summary>
        /// The Description attribute gives only three texts: Success for 1, Access Denied for 2 and
        /// Error for every other code, so only the member name tells the errors apart.
        /// </summary>
        [Description("Success")]
        SUCCESS = 1,
        
        [Description("Access Denied")]
        ACCESSDENIED = 2,
        
        [Description("Error")]
        ERROR_Generic = 3,
        
        [Description("Error")]
        ERROR_NoData = 4,
        
        [Description("Error")]
        ERROR_IdUserSIGA_Invalid = 5,
        
        [Description("Error")]
        ERROR_AlreadyExists = 6,
        
        [Description("Error")]
        ERROR_IdOrganicUnit = 7,
        
        [Description("Error")]
        ERROR_IdUserMicro = 8,
        
        [Description("Error")]
        ERROR_Name = 9,
        
        [Description("Error")]
        ERROR_ShortName = 10,
        
        [Description("Error")]
        ERROR_ContactPerson = 11,
        
        [Description("Error")]
        ERROR_Phone = 12,
        
        [Description("Error")]
        ERROR_Email = 13,
        
        [Description("Error")]
        ERROR_IsEdit = 14,
        
        [Description("Error")]
        ERROR_IdWallet = 15,
        
        [Description("Error")]
        ERROR_IsStudent = 16,
        
        /// <summary>
        /// The ERROR_User_ codes run from 17 to 24 and cover the fields of a user record.
        /// </summary>
        [Description("Error")]
        ERROR_User_IdUser = 17,
        
        [Description("Error")]
        ERROR_User_Name = 18,
        
        [Description("Error")]
        ERROR_User_DocNumber = 19,
        
        [Description("Error")]
        ERROR_User_VatNumber = 20,
        
        [Description("Error")]
        ERROR_User_Address = 21,
        
        [Description("Error")]
        ERROR_User_PostalCode = 22,
        
        [Description("Error")]
        ERROR_User_PostalCodeExtension = 23,
        
        [Description("Error")]
        ERROR_User_City = 24,
        
        /// <summary>
        /// The ERROR_Student_ codes run from 25 to 29 and cover the student fields; after them the
        /// codes return to unprefixed field names.
        /// </summary>
        [Description("Error")]
        ERROR_Student_IdUser = 25,
        
        [Description("Error")]
        ERROR_Student_Name = 26,
        
        [Description("Error")]
        ERROR_Student_BirthDate = 27,
        
        [Description("Error")]
        ERROR_Student_VatNumber = 28,
        
        [Description("Error")]
        ERROR_Student_IdEnumEchelon = 29,
        
        /// <summary>
        /// From 30 on, each code names a single field, such as amount, IBAN or movement data.
        /// </summary>
        [Description("Error")]
        ERROR_Amount = 30,
        
        [Description("Error")]
        ERROR_IBAN = 31,
        
        [Description("Error")]
        ERROR_IBANFile = 32,
        
        [Description("Error")]
        ERROR_MisiCode = 33,
        
        [Description("Error")]
        ERROR_Platform = 34,
        
        [Description("Error")]
        ERROR_ProcessNumber = 35,
        
        [Description("Error")]
        ERROR_UniqueId = 36,
        
        [Description("Error")]
        ERROR_ParentName = 37,
        
        [Description("Error")]
        ERROR_MotherName = 38,
        
        [Description("Error")]
        ERROR_PickDay = 39,
        
        [Description("Error")]
        ERROR_IdUnit = 40,
        
        [Description("Error")]
        ERROR_MovementDay = 40,
        
        [Description("Error")]
        ERROR_MovementValue = 41,
        
        [Description("Error")]
        ERROR_MovementType = 42,
        
        [Description("Error")]
        ERROR_MovementDescription = 43,
        
        [Description("Error")]
        ERROR_IdProduct = 44,
        
        [Description("Error")]
        ERROR_Quantity = 45,
    }
}
