/*
 * Defines the two sets of status codes used by the terminal code. BS_PROTOCOL_RET_CODE holds
 * non-negative protocol codes. BS_RET_CODE holds the zero-or-negative codes that BSFunction
 * results are compared against and that ResultBIO carries back to callers. Both sets use 0 for
 * success. Many error names appear in both sets with different numbers and no constant offset
 * between them, so converting one to the other needs an explicit mapping rather than arithmetic.
 */
namespace QuabeLor.Business.Biometria.Terminais
{
        public class BioError
    {
        /// <summary>
        /// Positive codes grouped by hundreds: 1xx general request results, 2xx terminal, 3xx
        /// database and 4xx SSL. BS_PROTO_UDP_ACK at 111 has no same-named counterpart in
        /// BS_RET_CODE.
        /// </summary>
        public enum BS_PROTOCOL_RET_CODE
        {
            BS_PROTO_SUCCESS                = 0,
            BS_PROTO_BUSY                   = 100,
            BS_PROTO_UNSUPPORTED            = 101,
            BS_PROTO_FILE_IO                = 102,
            BS_PROTO_DISK_FULL              = 103,
            BS_PROTO_NOT_FOUND              = 104,
            BS_PROTO_INVALID_PARAM          = 105,
            BS_PROTO_RTC_ERROR              = 106,
            BS_PROTO_MEM_FULL               = 107,
            BS_PROTO_DB_FULL                = 108,
            BS_PROTO_INVALID_ID             = 109,
            BS_PROTO_USB_DISABLED           = 110,
            BS_PROTO_UDP_ACK                = 111,
            BS_PROTO_COM_DISABLED           = 112,
            BS_PROTO_WRONG_PASSWORD         = 113,
            BS_PROTO_TRY_AGAIN              = 114,
            BS_PROTO_TERMINAL_NOT_FOUND     = 200,
            BS_PROTO_TERMINAL_COMM_ERROR    = 201,
            BS_PROTO_TERMINAL_NOT_AUTHORIZED= 202,
            BS_PROTO_TERMINAL_BUSY          = 203,            
            BS_PROTO_DB_NOT_EXIST           = 300,
            BS_PROTO_CANNOT_CONNECT_TO_DB   = 301,
            BS_PROTO_DB_INTERNAL_ERROR      = 302,
            BS_PROTO_CANNOT_INIT_SSL        = 400,
            BS_PROTO_SSL_INVALID_CERTFILE   = 401,
            BS_PROTO_SSL_CANNOT_CONNECT     = 402
        }
        /// <summary>
        /// Zero-or-negative codes, grouped in blocks of hundreds by area. Same-named errors don't
        /// line up numerically with BS_PROTOCOL_RET_CODE: busy is 100 there and -300 here,
        /// unsupported is 101 and -303, and file I/O is 102 and -304.
        /// </summary>
        public enum BS_RET_CODE
        {
            // General
            BS_SUCCESS                      = 0,            
            BS_ERR_NO_AVAILABLE_CHANNEL     = -100,
            BS_ERR_INVALID_COMM_HANDLE      = -101,
            BS_ERR_CANNOT_WRITE_CHANNEL     = -102,
            BS_ERR_WRITE_CHANNEL_TIMEOUT    = -103,
            BS_ERR_CANNOT_READ_CHANNEL      = -104,
            BS_ERR_READ_CHANNEL_TIMEOUT     = -105,
            BS_ERR_CHANNEL_OVERFLOW         = -106,
            BS_ERR_CHANNEL_CLOSED           = -107,

            // Socket
            BS_ERR_CANNOT_INIT_SOCKET       = -200,
            BS_ERR_CANNOT_OPEN_SOCKET       = -201,
            BS_ERR_CANNOT_CONNECT_SOCKET    = -202,
            BS_ERR_SOCKET_CLOSED            = -203,

            // Serial Port
            BS_ERR_CANNOT_OPEN_SERIAL       = -220,

            // USB
            BS_ERR_CANNOT_OPEN_USB          = -240,
            BS_ERR_INVALID_USB_MEMORY       = -260,
            BS_ERR_NO_MORE_USB_MEMORY       = -261,
            BS_ERR_CANNOT_FIND_USB_MEMORY   = -262,
            BS_ERR_VT_EXIST_IN_MEMORY       = -263,
            BS_ERR_USB_MEMORY_FULL          = -264,
            BS_ERR_NO_MORE_VT               = -265,
            
            // Protocol
            BS_ERR_BUSY                     = -300,
            BS_ERR_INVALID_PACKET           = -301,
            BS_ERR_CHECKSUM                 = -302,
            BS_ERR_UNSUPPORTED              = -303,
            BS_ERR_FILE_IO                  = -304,
            BS_ERR_DISK_FULL                = -305,
            BS_ERR_NOT_FOUND                = -306,
            BS_ERR_INVALID_PARAM            = -307,
            BS_ERR_RTC                      = -308,
            BS_ERR_MEM_FULL                 = -309,
            BS_ERR_DB_FULL                  = -310,
            BS_ERR_INVALID_ID               = -311,
            BS_ERR_USB_DISABLED             = -312,
            BS_ERR_COM_DISABLED             = -313,
            BS_ERR_WRONG_PASSWORD           = -314,
            BS_ERR_TRY_AGAIN                = -315,
            BS_ERR_NO_USER                  = -320,
            
            // Etserver
            BS_ERR_NO_MORE_TERMINAL         = -400,
            BS_ERR_TERMINAL_NOT_FOUND       = -401,
            BS_ERR_TERMINAL_COMM_ERROR      = -402,
            BS_ERR_TERMINAL_NOT_AUTHORIZED  = -403,
            BS_ERR_TERMINAL_BUSY            = -404,
            
            // Database
            BS_ERR_DB_NOT_EXIST             = -500,
            BS_ERR_CANNOT_CONNECT_TO_DB     = -501,
            BS_ERR_DB_INTERNAL_ERROR        = -502,
                                              
            // SSL                                
            BS_ERR_CANNOT_INIT_SSL          = -601,
            BS_ERR_SSL_INVALID_CTX          = -602,
            BS_ERR_SSL_INVALID_CERTFILE     = -603,
            BS_ERR_SSL_INVALID_KEYFILE      = -604,
            BS_ERR_SSL_INVALID_CAFILE       = -605,
            BS_ERR_SSL_INVALID_PATH         = -606,
            BS_ERR_SSL_CANNOT_CONNECT       = -607, 

            // Extra
            BS_Wrong_Address                = -5000,
            BS_Not_Initialized              = -5001,
            BS_Not_Connected                = -5002,
            BS_Allready_connected           = -5003,
            BS_In_Error                     = -5004,


            // Unknow Error
            BS_ERR_UNKNOWN                  = -9999

        }

    }
}
