// Stand-in for the enums of the BioStar 2 device SDK (Suprema): result codes, event codes, T&A keys
// and template formats. The project names them through QuabeLor.Business.Biometria.enums.
namespace QuabeLor.Business.Biometria.enums
{
    /// <summary>Result of an SDK call: BS_SDK_SUCCESS is 1, failures are negative.</summary>
    public enum BS2ErrorCode
    {
        BS_SDK_SUCCESS = 1,
        BS_ERR_NOT_FOUND = -1,
        BS_ERR_INVALID_PARAM = -2,
        BS_ERR_CONNECT = -100,
        BS_ERR_TIMEOUT = -101,
        BS_ERR_SEND_PACKET = -102,
        BS_ERR_RECV_PACKET = -103,
        BS_ERR_INVALID_PACKET = -104,
        BS_ERR_NOT_ALLOWED = -200,
        BS_ERR_INCORRECT_PASSWORD = -201,
        BS_ERR_OUT_OF_MEMORY = -300,
        BS_ERR_FILE_FULL = -301,
        BS_ERR_FILE_DUPLICATION = -302
    }

    /// <summary>Event families: the upper byte picks the family, the low byte is a sub-code.</summary>
    public enum BS2EventCodeEnum : ushort
    {
        VERIFY_SUCCESS = 0x1000,
        VERIFY_FAIL = 0x1100,
        VERIFY_DURESS = 0x1200,
        IDENTIFY_SUCCESS = 0x1300,
        IDENTIFY_FAIL = 0x1400,
        IDENTIFY_DURESS = 0x1500,
        DUAL_AUTH_FAIL = 0x1600,
        AUTH_FAILED = 0x1700,
        ACCESS_DENIED = 0x1800,
        USER_ENROLL_SUCCESS = 0x2000,
        USER_UPDATE_SUCCESS = 0x2100,
        USER_DELETE_SUCCESS = 0x2200,
        USER_ISSUE_AOC_SUCCESS = 0x2300
    }

    public enum BS2TNAKeyEnum : byte
    {
        UNSPECIFIED = 0,
        KEY1 = 1,
        KEY2 = 2,
        KEY3 = 3,
        KEY4 = 4
    }

    public enum BS2FingerprintTemplateFormatEnum : byte
    {
        FORMAT_SUPREMA = 0
    }
}
