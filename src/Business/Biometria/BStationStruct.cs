/*
 * Declares the managed mirrors of a biometric station's native records for interop marshalling:
 * user headers with fingerprint templates, log records, per-user private messages, and
 * configuration blocks for display, operating mode, fingerprint, network, wireless, I/O and
 * Wiegand settings. Most constructors turn managed values into the fixed-size form that the
 * MarshalAs ByValArray sizes require. They cut longer strings and arrays, pad shorter strings with
 * '\0', and copy arrays into newly allocated buffers of the declared length. Enum arguments are
 * stored in plain int fields by casting, so the numeric enum values are what get marshalled. The
 * constant table supplies the lengths that some of these buffers are sized from.
 */
namespace QuabeLor.Business.Biometria
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Outer container only; it holds no state, and every nested struct and enum is reached as
    /// BStationStruct.Name.
    /// </summary>
    public class BStationStruct
    {
        /// <summary>
        /// Pairs a user count with an array of private-info records; the constructor stores both as
        /// given, so numofusers is not checked against the array length and the array reference is
        /// shared with the caller.
        /// </summary>
        public struct BSAllPrivateInfo
        {
            public int numofusers;
            public BSPrivateInfo[] privateinfo;

            public BSAllPrivateInfo(int _numofusers, BSPrivateInfo[] _privateinfo)
            {
                this.numofusers = _numofusers;
                this.privateinfo = _privateinfo;
            }
        }

        /// <summary>
        /// Per-user private display data; the constructor fixes both text fields to their
        /// marshalled lengths so the char arrays match their SizeConst.
        /// </summary>
        public struct BSPrivateInfo
        {
            public uint ID;
            /// <summary>
            /// Sized BS_MAX_NAME_LEN + 1, which is 33 chars, the same as the user header name and
            /// department fields.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BS_MAX_NAME_LEN + 1)]
            public char[] department;
            /// <summary>
            /// Sized 64 + 1 chars; the literal 64 has the same value as BS_MAX_PRIVATE_MSG_LEN.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64 + 1)]
            public char[] greetingsmsg;
            public int useimg;
            public uint duration;
            public uint countPerDay;
            public uint imageChecksum;
            /// <summary>
            /// The constructor allocates these four ints zeroed so the array length matches
            /// SizeConst.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public int[] reserved;

            public BSPrivateInfo(uint _ID, string _department, string _mensagem, int _useimg, uint _duration, uint _countPerDay, uint _imageChecksum)
            {
                this.ID = _ID;
                // Text longer than 33 chars is cut to exactly 33, and shorter text is padded with
                // '\0' up to 33; for example, a 5-letter department becomes those 5 letters plus
                // 28 nulls. A null string throws on .Length.
                if (_department.Length > BS_MAX_NAME_LEN + 1)
                    _department = _department.Substring(0, BS_MAX_NAME_LEN + 1);
                else
                    _department = _department.PadRight(BS_MAX_NAME_LEN + 1, '\0');
                this.department = _department.ToCharArray();

                // The greeting follows the same rule with 65 as the length: it is cut to 65 chars
                // or padded with '\0' up to 65.
                if ((_mensagem.Length > 64 + 1))
                    _mensagem = _mensagem.Substring(0, 64 + 1);
                else
                    _mensagem = _mensagem.PadRight(64 + 1, '\0');
                this.greetingsmsg = _mensagem.ToCharArray();
                this.useimg = _useimg;
                this.duration = _duration;
                this.countPerDay = _countPerDay;
                this.imageChecksum = _imageChecksum;
                this.reserved = new Int32[4];
            }
        }

        /// <summary>
        /// Length and count limits. BS_MAX_NAME_LEN and BS_MAX_PASS_LEN feed SizeConst values
        /// below, while other structs repeat equal numbers as literals, such as 16, 32, 4 and 2.
        /// </summary>
        public const short BS_MAX_TNA_FUNCTION_KEY = 16;
        public const int BS_MAX_PRIVATE_MSG_LEN = 64;
        public const int BS_MAX_NAME_LEN = 32;
        public const int BS_MAX_PASS_LEN = 16;
        public const int BS_TEMPLATE_SIZE = 384;
        public const int BS_MAX_TEMPLATE_PER_USER = 10;
        public const int BS_BINARY_IMAGE = 0;
        public const int BS_GRAY_IMAGE = 1;
        /// <summary>
        /// Configuration block selectors; only their numeric values are defined here.
        /// </summary>
        public const int BS_CONFIG_FINGERPRINT = 1;
        public const int BS_CONFIG_IO = 2;
        public const int BS_CONFIG_RELAY = 3;
        public const int BS_CONFIG_ENCRYPTION = 4;
        public const int BS_CONFIG_TCPIP = 16;
        public const int BS_CONFIG_WLAN = 17;
        public const int BS_CONFIG_SERIAL = 18;
        public const int BS_CONFIG_USB = 19;
        public const int BS_CONFIG_DISPLAY = 32;
        public const int BS_CONFIG_OP_MODE = 48;
        public const int BS_CONFIG_TNA_EVENT = 49;
        public const int BS_CONFIG_INFO = 64;
        public const int BS_CONFIG_SYS_INFO = 65;
        public const int BS_CONFIG_WIEGAND = 66;
        public const int BS_MAX_TNA_EVENT_LEN = 16;
        public const int BS_MAX_NETWORK_ADDR_LEN = 32;
        public const int BS_MAX_WLAN_PRESET = 4;
        public const int BS_MAX_SLIDE_SHOW = 32;
        public const int BS_NUM_OF_INPUT = 2;
        public const int BS_NUM_OF_OUTPUT = 2;
        public const int BS_ALL_TABLE = 0xffff;

        /// <summary>
        /// Holds up to 1500 log records when marshalled; numrecord carries the count separately
        /// from the array.
        /// </summary>
        public struct BSLogRecordTotal
        {
            public int numrecord;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1500)]
            public BSLogRecord[] record;

            /// <summary>
            /// Stores the caller's array reference without checking its length against numrecord or
            /// the 1500 slots.
            /// </summary>
            public BSLogRecordTotal(int _numrecord, BSLogRecord[] _record)
            {
                this.numrecord = _numrecord;
                this.record = _record;
            }
            /// <summary>
            /// The count-only form sets an empty array, so numrecord can be non-zero while record
            /// has no elements.
            /// </summary>
            public BSLogRecordTotal(int _numrecord)
            {
                this.numrecord = _numrecord;
                this.record = new BSLogRecord[0];
            }
        }

        /// <summary>
        /// Same shape as BSLogRecordTotal, but built from the extended record type.
        /// </summary>
        public struct BSLogRecordTotalEx
        {
            public int numrecord;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1500)]
            public BSLogRecordEx[] record;

            public BSLogRecordTotalEx(int _numrecord, BSLogRecordEx[] _record)
            {
                this.numrecord = _numrecord;
                this.record = _record;
            }
            /// <summary>
            /// As with BSLogRecordTotal, the array is empty whatever the count.
            /// </summary>
            public BSLogRecordTotalEx(int _numrecord)
            {
                this.numrecord = _numrecord;
                this.record = new BSLogRecordEx[0];
            }
        }

        /// <summary>
        /// Plain pair of totals with no marshalling attributes; the constructor only copies them.
        /// </summary>
        public struct UserDBInfo
        {
            public int totalusers;
            public int totalfingers;

            public UserDBInfo(int _totalusers, int _totalfingers)
            {
                this.totalusers = _totalusers;
                this.totalfingers = _totalfingers;

            }
        }

        /// <summary>
        /// User header with fixed-length name, department and password buffers; the constructor
        /// sets reserved1 and statusMask to 0, because it has no parameters for them.
        /// </summary>
        public struct BSUserHdr
        {
            public int ID;
            public short reserved1;
            public short adminLevel;
            public short securityLevel;
            public short statusMask;
            public uint accessGroupMask;
            /// <summary>
            /// names and department take 33 chars each, and password takes 17, from the BS_MAX_*
            /// constants plus one.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BStationStruct.BS_MAX_NAME_LEN + 1)]
            public char[] names;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BStationStruct.BS_MAX_NAME_LEN + 1)]
            public char[] department;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BStationStruct.BS_MAX_PASS_LEN + 1)]
            public char[] password;
            public short numOfFinger;
            public short duressMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] checksum;

            public BSUserHdr(int _ID, short _adminLevel, short _securityLevel, uint _accessGroupMask, string _names, string _department, string _password, short _numOfFinger, short _duressMask, UInt16[] _checksum)
            {
                this.ID = _ID;
                this.reserved1 = 0;
                this.adminLevel = _adminLevel;
                this.securityLevel = _securityLevel;
                this.statusMask = 0;
                this.accessGroupMask = _accessGroupMask;
                // Each text field follows one rule: text longer than its slot is cut to the slot
                // length, otherwise it is '\0'-padded to that length. For example, a 40-char name
                // keeps its first 33 chars, and a 10-char password gains 7 nulls to reach 17.
                if (_names.Length > BStationStruct.BS_MAX_NAME_LEN + 1)
                    _names = _names.Substring(0, BStationStruct.BS_MAX_NAME_LEN + 1);
                else
                    _names = _names.PadRight(BStationStruct.BS_MAX_NAME_LEN + 1, '\0');
                this.names = _names.ToCharArray();

                if (_department.Length > BStationStruct.BS_MAX_NAME_LEN + 1)
                    _department = _department.Substring(0, BStationStruct.BS_MAX_NAME_LEN + 1);
                else
                    _department = _department.PadRight(BStationStruct.BS_MAX_NAME_LEN + 1, '\0');
                this.department = _department.ToCharArray();

                if (_password.Length > BStationStruct.BS_MAX_PASS_LEN + 1)
                    _password = _password.Substring(0, BStationStruct.BS_MAX_PASS_LEN + 1);
                else
                    _password = _password.PadRight(BStationStruct.BS_MAX_PASS_LEN + 1, '\0');
                this.password = _password.ToCharArray();
                this.numOfFinger = _numOfFinger;
                this.duressMask = _duressMask;
                // The checksum buffer always has 5 entries. The loop copies at most the first 5
                // values of _checksum and ignores the rest, leaves missing entries 0, and throws
                // if _checksum is null.
                this.checksum = new UInt16[5];

                for (int i = 0; i < _checksum.GetLength(0); i++)
                {
                    if (i < 5)
                        this.checksum[i] = _checksum[i];
                }
            }
        }

        /// <summary>
        /// Bundles one header with its template buffer. Both are structs copied by value, but the
        /// arrays inside them are still shared references.
        /// </summary>
        public struct UserInfoAtributes
        {
            public BSUserHdr users;
            public ArrayTemplateData fingers;

            public UserInfoAtributes(BSUserHdr _users, ArrayTemplateData _fingers)
            {
                this.users = _users;
                this.fingers = _fingers;
            }
        }

        /// <summary>
        /// Extended-header counterpart of UserInfoAtributes, stored the same way.
        /// </summary>
        public struct UserExInfoAtributes
        {
            public BSUserHdrEx users;
            public ArrayTemplateData fingers;

            public UserExInfoAtributes(BSUserHdrEx _users, ArrayTemplateData _fingers)
            {
                this.users = _users;
                this.fingers = _fingers;
            }
        }

        /// <summary>
        /// Header array and count are held independently; nofusers is not derived from
        /// users.Length.
        /// </summary>
        public struct AllUserInfo
        {
            public BSUserHdr[] users;
            public int nofusers;

            public AllUserInfo(BSUserHdr[] _users, int _nofusers)
            {
                this.users = _users;
                this.nofusers = _nofusers;
            }
        }

        /// <summary>
        /// Same pairing for extended headers, with the same independence between array and count.
        /// </summary>
        public struct AllUserExInfo
        {
            public BSUserHdrEx[] users;
            public int nofusers;

            public AllUserExInfo(BSUserHdrEx[] _users, int _nofusers)
            {
                this.users = _users;
                this.nofusers = _nofusers;
            }
        }

        /// <summary>
        /// Repeats BSUserHdr's fields in the same order, so those leading fields sit at the same
        /// offsets, then appends authentication-limit, anti-passback, card, validity and version
        /// data.
        /// </summary>
        public struct BSUserHdrEx
        {
            public int ID;
            public short reserved1;
            public short adminLevel;
            public short securityLevel;
            public short statusMask;
            public uint accessGroupMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BStationStruct.BS_MAX_NAME_LEN + 1)]
            public char[] names;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BStationStruct.BS_MAX_NAME_LEN + 1)]
            public char[] department;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BStationStruct.BS_MAX_PASS_LEN + 1)]
            public char[] password;
            public short numOfFinger;
            public short duressMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public UInt16[] checksum;
            public uint authLimitCount;
            public uint timedAntiPassback;
            public uint CardID;
            public byte ByPassCard;
            public byte disabled;
            /// <summary>
            /// expiredatetime and startDateTime hold whole seconds since the Unix epoch, as
            /// computed in the constructor.
            /// </summary>
            public uint expiredatetime;
            public int customID;
            public int version;
            public uint startDateTime;

            public BSUserHdrEx(int _ID, short _adminLevel, short _securityLevel, uint _accessGroupMask, string _names, string _department, string _password, short _numOfFinger, short _duressMask, UInt16[] _checksum, DateTime _startDateTime, DateTime _expiredatetime, uint _CardID, int _CustomID, byte _ByPassCard, uint _authLimitCount, uint _timedAntiPassback)
            {
                this.ID = _ID;
                this.reserved1 = 0;
                this.adminLevel = _adminLevel;
                this.securityLevel = _securityLevel;
                this.statusMask = 0;
                this.accessGroupMask = _accessGroupMask;
                if (_names.Length > BStationStruct.BS_MAX_NAME_LEN + 1)
                    _names = _names.Substring(0, BStationStruct.BS_MAX_NAME_LEN + 1);
                else
                    _names = _names.PadRight(BStationStruct.BS_MAX_NAME_LEN + 1, '\0');
                this.names = _names.ToCharArray();

                if (_department.Length > BStationStruct.BS_MAX_NAME_LEN + 1)
                    _department = _department.Substring(0, BStationStruct.BS_MAX_NAME_LEN + 1);
                else
                    _department = _department.PadRight(BStationStruct.BS_MAX_NAME_LEN + 1, '\0');
                this.department = _department.ToCharArray();

                if (_password.Length > BStationStruct.BS_MAX_PASS_LEN + 1)
                    _password = _password.Substring(0, BStationStruct.BS_MAX_PASS_LEN + 1);
                else
                    _password = _password.PadRight(BStationStruct.BS_MAX_PASS_LEN + 1, '\0');
                this.password = _password.ToCharArray();
                this.numOfFinger = _numOfFinger;
                this.duressMask = _duressMask;
                // Converts the DateTime to seconds since the Unix epoch. The difference is taken
                // as given, without any Kind or time zone adjustment, and the cast drops the
                // fraction. For example, one day and 1.5 s after the epoch gives 86401.
                TimeSpan _dateTime = _startDateTime.Subtract(new DateTime(1970, 1, 1));
                UInt32 temp = (UInt32)_dateTime.TotalSeconds;
                startDateTime = temp;
                // The expiry goes through the same conversion in a single expression.
                temp = (UInt32)_expiredatetime.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
                expiredatetime = temp;

                // Same 5-slot checksum copy as in BSUserHdr, with the same handling of short, long
                // or null input.
                this.checksum = new UInt16[5];

                for (int i = 0; i < _checksum.GetLength(0); i++)
                {
                    if (i < 5)
                        this.checksum[i] = _checksum[i];
                }
                this.authLimitCount = _authLimitCount;
                this.timedAntiPassback = _timedAntiPassback;
                this.CardID = _CardID;
                this.ByPassCard = _ByPassCard;
                // disabled and version have no parameters and always start at 0.
                this.disabled = 0;
                this.customID = _CustomID;
                this.version = 0;
            }
        }

        /// <summary>
        /// Display settings. Enum arguments become their int values; for example,
        /// BS_UI_LANG_ENGLISH is stored as 1221.
        /// </summary>
        public struct BSDisplayConfig
        {
            public int language;
            public int background;
            public int bottomInfo;
            public int reserved1;
            public int timeout;
            public int volume;
            public int msgTimeout;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public int[] reserved2;

            public BSDisplayConfig(ConfigLanguage _language, ConfigBackGround _background, ConfigInfo _bottomInfo, int _timeout, int _volume, int _msgTimeout)
            {
                this.language = (int)_language;
                this.background = (int)_background;
                this.bottomInfo = (int)_bottomInfo;
                this.reserved1 = 0;
                this.timeout = _timeout;
                // Volume is clamped to 0..100, so 150 becomes 100 and -5 becomes 0. timeout and
                // msgTimeout are stored unchecked.
                if (_volume > 100)
                    this.volume = 100;
                else if (_volume < 0)
                    this.volume = 0;
                else this.volume = _volume;
                this.msgTimeout = _msgTimeout;
                // Nine zeroed ints fill the reserved tail to its SizeConst.
                this.reserved2 = new Int32[9];
            }
        }

        /// <summary>
        /// The three modes are stored as the numeric values of their enums, for example
        /// BS_1TON_BUTTON as 1041.
        /// </summary>
        public struct BSOPModeConfig
        {
            public int authMode;
            public int identificationMode;
            public int tnaMode;

            public BSOPModeConfig(ConfigUserAutentication _authMode, ConfigIdentification _identificationMode, ConfigTna _tnaMode)
            {
                this.authMode = (int)_authMode;
                this.identificationMode = (int)_identificationMode;
                this.tnaMode = (int)_tnaMode;
            }
        }

        /// <summary>
        /// Fixed 1536-byte template buffer.
        /// </summary>
        public struct ArrayTemplateData
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1536)]
            public byte[] TemplateData;

            /// <summary>
            /// Construtor de template
            /// </summary>
            public ArrayTemplateData(byte[] _TemplateData)
            {
                // Always allocates 1536 zero bytes first, so a null argument gives an all-zero
                // buffer rather than a null array. Input longer than 1536 bytes is cut, and
                // shorter input leaves the tail zero.
                this.TemplateData = new byte[1536];
                if (_TemplateData == null) return;
                for (int i = 0; i < _TemplateData.GetLength(0); i++)
                {
                    if (i < 1536)
                        this.TemplateData[i] = _TemplateData[i];
                }
            }
        }

        /// <summary>
        /// Time-and-attendance event settings with 16 slots in each array.
        /// </summary>
        public struct BSTnaEventConfig
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] enabled;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] useRelay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public short[] reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public BSTnaEventarray[] eventStr;
            /// <summary>
            /// _enabled and _useRelay are copied into new 16-byte arrays: extra entries are
            /// ignored, missing ones stay 0, and a null argument throws.
            /// </summary>
            public BSTnaEventConfig(byte[] _enabled, byte[] _useRelay, String[] _dados)
            {
                this.enabled = new byte[16];
                for (int i = 0; i < _enabled.GetLength(0); i++)
                {
                    if (i < 16)
                        this.enabled[i] = _enabled[i];
                }
                this.useRelay = new byte[16];
                for (int i = 0; i < _useRelay.GetLength(0); i++)
                {
                    if (i < 16)
                        this.useRelay[i] = _useRelay[i];
                }
                this.eventStr = new BSTnaEventarray[16];
                this.reserved = new short[16];

                // _dados needs at least 16 entries, or indexing throws. A null entry leaves its
                // slot at the default value, whose eventstra is null.
                BSTnaEventarray _eventArray;
                for (int i = 0; i < 16; i++)
                {
                    if (_dados[i] != null)
                    {
                        // Entries over 32 chars are cut to 32, and others are '\0'-padded to at
                        // least 16. The result is written back into the caller's array.
                        // BSTnaEventarray then keeps only the first 16 chars: a 40-char label ends
                        // up as its first 16 chars, and a 2-char label becomes its 2 chars plus 14
                        // nulls.
                        if (_dados[i].Length > 32)
                            _dados[i] = _dados[i].Substring(0, 32);
                        else
                            _dados[i] = _dados[i].PadRight(16, '\0');

                        _eventArray = new BSTnaEventarray(_dados[i].ToCharArray());
                        eventStr[i] = _eventArray;
                    }
                }
            }
        }

        /// <summary>
        /// One 16-char event label.
        /// </summary>
        public struct BSTnaEventarray
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] eventstra;

            public BSTnaEventarray(char[] _eventstra)
            {
                // Copies up to 16 chars into a new zeroed array. Shorter input leaves the rest
                // '\0', and a null argument throws.
                this.eventstra = new char[16];
                for (int i = 0; i < _eventstra.GetLength(0); i++)
                {
                    if (i < 16)
                        this.eventstra[i] = _eventstra[i];
                }
            }
        }

        /// <summary>
        /// Network settings: the enum is cast to int and each address string is sized to 32 chars.
        /// useDHCP is a bool, which default struct marshalling sends as a 4-byte value.
        /// </summary>
        public struct BSIPConfig
        {
            public int lanType;//1
            public bool useDHCP;//2
            public int port;//3
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] ipAddr;//4
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] gateway;//5
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] subnetMask;//6
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] serverIP;//7

            public BSIPConfig(ConfigEthernetType _lanType, bool _useDHCP, int _port, string _IPAdress, string _gateway, string _subnetmask, string _serverIP)
            {
                this.lanType = (int)_lanType;
                this.useDHCP = _useDHCP;
                this.port = _port;

                // Each address string is cut to 32 chars or '\0'-padded to 32; for example, an
                // 8-char address gains 24 nulls. A null string throws.
                if (_IPAdress.Length > 32)
                    _IPAdress = _IPAdress.Substring(0, 32);
                else
                    _IPAdress = _IPAdress.PadRight(32, '\0');
                this.ipAddr = _IPAdress.ToCharArray();

                if (_gateway.Length > 32)
                    _gateway = _gateway.Substring(0, 32);
                else
                    _gateway = _gateway.PadRight(32, '\0');
                this.gateway = _gateway.ToCharArray();

                if (_subnetmask.Length > 32)
                    _subnetmask = _subnetmask.Substring(0, 32);
                else
                    _subnetmask = _subnetmask.PadRight(32, '\0');
                this.subnetMask = _subnetmask.ToCharArray();

                if (_serverIP.Length > 32)
                    _serverIP = _serverIP.Substring(0, 32);
                else
                    _serverIP = _serverIP.PadRight(32, '\0');
                this.serverIP = _serverIP.ToCharArray();
            }
        }

        /// <summary>
        /// One wireless profile with 32-char name, ESSID and key fields and a 64-char passphrase.
        /// </summary>
        public struct BSWLANPreset
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] names;
            public int operationMode;
            public int authType;
            public int encryptionType;
            public int keyType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] essid;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] key1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public char[] key2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public char[] wpaPassphrase;

            public BSWLANPreset(String nome, WLanOpMode _opmode, WLanauthType _autype, WLanEncryptionType _encType, WLanKey _keyType, String _essid, String _key1, String _key2, String _pass)
            {
                // Every text field is cut to its SizeConst or '\0'-padded up to it, so the char
                // arrays always have the declared lengths; a null string throws.
                if (nome.Length > 32)
                    nome = nome.Substring(0, 32);
                else
                    nome = nome.PadRight(32, '\0');
                this.names = nome.ToCharArray();

                // Enums are stored as their numbers; for example, BS_WLAN_WEP becomes 2091.
                this.operationMode = (int)_opmode;
                this.authType = (int)_autype;
                this.encryptionType = (int)_encType;
                this.keyType = (int)_keyType;

                if (_essid.Length > 32)
                    _essid = _essid.Substring(0, 32);
                else
                    _essid = _essid.PadRight(32, '\0');
                this.essid = _essid.ToCharArray();

                if (_key1.Length > 32)
                    _key1 = _key1.Substring(0, 32);
                else
                    _key1 = _key1.PadRight(32, '\0');
                this.key1 = _key1.ToCharArray();

                if (_key2.Length > 32)
                    _key2 = _key2.Substring(0, 32);
                else
                    _key2 = _key2.PadRight(32, '\0');
                this.key2 = _key2.ToCharArray();

                // The passphrase text is sized to 64 characters here.
                if (_pass.Length > 64)
                    _pass = _pass.Substring(0, 64);
                else
                    _pass = _pass.PadRight(64, '\0');
                this.wpaPassphrase = _pass.ToCharArray();

            }

        }

        /// <summary>
        /// Selected preset index plus four preset slots; selected is stored without range checking.
        /// </summary>
        public struct BSWLANConfig
        {
            public int selected;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public BSWLANPreset[] preset;

            public BSWLANConfig(int _selected, BSWLANPreset[] _preset)
            {
                this.selected = _selected;
                // The four slots equal BS_MAX_WLAN_PRESET in value. At most the first four presets
                // are copied, and unfilled slots keep default values whose char arrays are null; a
                // null _preset throws.
                this.preset = new BSWLANPreset[4];
                for (int i = 0; i < _preset.GetLength(0); i++)
                {
                    if (i < 4)
                        this.preset[i] = _preset[i];
                }
            }
        }

        /// <summary>
        /// Fingerprint settings. The enum arguments become ints, sensitivity and timeout are stored
        /// unchecked, and viewImage is a bool marshalled as 4 bytes by default.
        /// </summary>
        public struct BSFingerprintConfig
        {
            public int security;
            public int userSecurity;
            public int fastMode;
            public int sensitivity;
            public int timeout;
            public int imageQuality;
            public bool viewImage;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public int[] reserver;

            public BSFingerprintConfig(FingerSecurity _sec, FingerUserSecurity _usersec, FingerMode _mode, int _sensitiv,
            int _timeout, FingerQuality _qualidade, bool _view)
            {
                this.security = (int)_sec;
                this.userSecurity = (int)_usersec;
                this.fastMode = (int)_mode;
                this.sensitivity = _sensitiv;
                this.timeout = _timeout;
                this.imageQuality = (int)_qualidade;
                this.viewImage = _view;

                // Zeroed five-int reserved tail, sized to match its SizeConst.
                this.reserver = new int[5];
            }
        }

        /// <summary>
        /// Two input and two output slots, equal to BS_NUM_OF_INPUT and BS_NUM_OF_OUTPUT, followed
        /// by a 63-int reserved tail.
        /// </summary>
        public struct BSIOConfig
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public int[] xinput;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public int[] xoutput;
            public int tamper;
            public int outputDuration;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
            public int[] reserved;

            public BSIOConfig(InputType[] _input, OutputType[] _output, IOTamper _tamper, int _duration)
            {
                this.xinput = new int[2];
                this.xoutput = new int[2];
                // Only the first two inputs and the first two outputs are taken. Shorter arrays
                // leave 0 in the remaining slots, and a null array throws.
                for (int i = 0; i < _input.GetLength(0); i++)
                {
                    if (i < 2)
                    {
                        this.xinput[i] = (int)_input[i];
                    }
                }
                for (int j = 0; j < _output.GetLength(0); j++)
                {
                    if (j < 2)
                    {
                        this.xoutput[j] = (int)_output[j];
                    }
                }
                this.tamper = (int)_tamper;
                this.outputDuration = _duration;
                // Allocated zeroed so the reserved tail matches its SizeConst of 63.
                this.reserved = new int[63];
            }
        }

        /// <summary>
        /// No constructor, so a default instance has null arrays; the sizes to fill are 16 password
        /// chars and 3 reserved ints.
        /// </summary>
        public struct BSEncryptionConfig
        {
            public bool useEncryption;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] password;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public int[] reserver;
        }

        /// <summary>
        /// Basic log entry with no constructor, so all fields start at 0; eventTime is a signed
        /// 32-bit value.
        /// </summary>
        public struct BSLogRecord
        {
            public byte event_Renamed;
            public byte reserved1;
            public short tnaEvent;
            public Int32 eventTime;
            public int userID;
            public int reserved2;
        }

        /// <summary>
        /// Extended log entry with device and image-slot fields. reserved2 is private but, as a
        /// field, still takes its place in the sequential layout.
        /// </summary>
        public struct BSLogRecordEx
        {
            public byte eventType;
            public byte subEvent;
            public UInt16 tnaEvent;
            public Int32 eventTime;
            public UInt32 userID;
            public UInt32 deviceID;
            public UInt16 imageSlot;
            public UInt16 reserved1;
            int reserved2;
        }

        /// <summary>
        /// Five-char buffer with no constructor, so porta starts null.
        /// </summary>
        public struct BSPortaSerie
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public char[] porta;
        }

        /// <summary>
        /// Two plain ints with no constructor.
        /// </summary>
        public struct BSSerialConfig
        {
            public int rs485;
            public int rs232;
        }

        /// <summary>
        /// The bool field marshals as 4 bytes by default in structs.
        /// </summary>
        public struct BSUSBConfig
        {
            public bool connectToPC;			//USB 가 PC 에 연결되는가 여부
        }

        /// <summary>
        /// Both arrays have 15 slots; the counts are plain ints and are not checked against those
        /// slots.
        /// </summary>
        public struct BSWiegandCustomData
        {
            public int numOfIDField;			// ID Field 의 개수
            public int idFieldMask;				// 1 = ID Field, 0 = ~ID Field
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public BSWiegandField[] field;				// 실제 ID Field 의 배열
            public int numOfParity;				// Parity 의 개수
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public BSWiegandParity[] parity;			// 실제 Parity 의 배열
        };

        public enum BS_WIEGAND_FORMAT
        {					// BS_WIEGAND_FORMAT
            BS_WIEGAND_26BIT = 1,		// 26bit
            BS_WIEGAND_PASS_THRU = 2,		// Pass-thru
            BS_WIEGAND_CUSTOM = 3		// User Custom
        }

        /// <summary>
        /// Holds the pass-thru and custom data one after the other, not overlapping, so its size is
        /// the sum of both.
        /// </summary>
        public struct BSWiegandFormatData
        {
            public BStationStruct.BSWiegandPassThruData passThruData;
            public BStationStruct.BSWiegandCustomData customData;
        }

        /// <summary>
        /// The enum field marshals as a 32-bit int, the enum's default underlying type.
        /// </summary>
        public struct BSWiegandFormatHeader
        {
            public BS_WIEGAND_FORMAT format_Renamed;
            public Int32 totalBits;
        }

        public struct BSWiegandField
        {
            public int bitIndex;	// 비트 위치
            public int bitLength;	// 비트 길이
        }

        public enum BS_WIEGAND_PARITY_TYPE
        {	// Parity Type
            BS_WIEGAND_EVEN_PARITY = 0,
            BS_WIEGAND_ODD_PARITY = 1
        }

        /// <summary>
        /// Parity entry whose bitMask has 8 bytes; type marshals as a 32-bit int.
        /// </summary>
        public struct BSWiegandParity
        {
            public int bitIndex;
            public BS_WIEGAND_PARITY_TYPE type;			// 짝수(0) / 홀수(1)
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] bitMask;						// Parity Check 에 사용될 비트마스크(사용하지 않을 경우 0x00) 
        }

        /// <summary>
        /// Count plus 15 field slots, the same shape as the ID part of BSWiegandCustomData.
        /// </summary>
        public struct BSWiegandPassThruData
        {
            public Int32 numOfIDField;		// ID Field 의 개수
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public BSWiegandField[] field;		// 실제 ID Field 의 배열
        }

        /// <summary>
        /// Values jump from 1020 to 1022, so 1021 is not a member here.
        /// </summary>
        public enum ConfigUserAutentication
        {
            BS_AUTH_FINGER_ONLY = 1020,	// 지문 인증
            BS_AUTH_FINGER_OR_PASSWORD = 1022,		// 지문 인증 or 패스워드 인증
            BS_AUTH_PASS_ONLY = 1023,		// 패스워드 인증
            BS_AUTH_CARD_ONLY = 1024,		// 카드 인증
        }

        /// <summary>
        /// DisplayBackGround and DisplayLanguage start at 0, unlike ConfigBackGround and
        /// ConfigLanguage, which begin at 1240 and 1220; the BSDisplayConfig constructor takes only
        /// the Config forms.
        /// </summary>
        public enum DisplayBackGround
        {
            BS_BACKGROUND_LOGO = 0,		// Logo 화면을 배경화면으로 사용
            BS_BACKGROUND_NOTICE = 1		// 사진+공지사항 슬라이드 쇼(발표화면) 을 배경화면으로 사용
        }

        public enum DisplayLanguage
        {
            BS_LANG_ENGLISH = 0,		// 영어 메시지
            BS_LANG_KOREAN = 1,		// 한글 메시지
            BS_LANG_CUSTOM = 2			// 사용자 메시지
        }

        /// <summary>
        /// Members run from 0 to 5; BSDisplayConfig.msgTimeout is a plain int and does not take
        /// this enum.
        /// </summary>
        public enum DisplayMessageTimeout
        {
            BS_MSG_TIMEOUT_500MS = 0,		// 메시지를 0.5 초 동안 보여준다
            BS_MSG_TIMEOUT_1000MS = 1,		// 메시지를 1.0 초 동안 보여준다
            BS_MSG_TIMEOUT_2000MS = 2,		// 메시지를 2.0 초 동안 보여준다
            BS_MSG_TIMEOUT_3000MS = 3,		// 메시지를 3.0 초 동안 보여준다
            BS_MSG_TIMEOUT_4000MS = 4,		// 메시지를 4.0 초 동안 보여준다
            BS_MSG_TIMEOUT_5000MS = 5			// 메시지를 5.0 초 동안 보여준다
        }

        /// <summary>
        /// Passed into BSFingerprintConfig.fastMode as its number, for example 1721.
        /// </summary>
        public enum FingerMode
        {
            BS_FAST_MODE_NORMAL = 1720,	// 일반 모드    
            BS_FAST_MODE_FAST = 1721,	// 빠른 모드   
            BS_FAST_MODE_FASTER = 1722	// 아주 빠른 모드
        }

        /// <summary>
        /// Cast into BSFingerprintConfig.imageQuality.
        /// </summary>
        public enum FingerQuality
        {
            BS_IMAGE_QUALITY_WEAK = 320,
            BS_IMAGE_QUALITY_MODERATE = 321,
            BS_IMAGE_QUALITY_STRONG = 322
        }

        /// <summary>
        /// Cast into BSFingerprintConfig.security.
        /// </summary>
        public enum FingerSecurity
        {
            BS_SECURITY_NORMAL = 1680,	// 보통
            BS_SECURITY_SECURE = 1681,	// 안전하게
            BS_SECURITY_MORE_SECURE = 1682		// 더욱 더 안전하게
        }

        /// <summary>
        /// Cast into BSFingerprintConfig.userSecurity.
        /// </summary>
        public enum FingerUserSecurity
        {
            BS_USER_SECURITY_READER = 1700,	// 장치 지문보안레벨 적용
            BS_USER_SECURITY_USER = 1701	// 사용자 정의 지문보안레벨 적용
        }

        /// <summary>
        /// Cast into BSIOConfig.tamper.
        /// </summary>
        public enum IOTamper
        {
            BS_IO_TAMPER_NONE = 1880,
            BS_IO_TAMPER_LOCK_SYSTEM = 1881
        }

        /// <summary>
        /// Cast into the BSIOConfig.xinput slots.
        /// </summary>
        public enum InputType
        {
            // IO
            BS_IO_INPUT_DISABLED = 1840,	// Input disabled
            BS_IO_INPUT_EXIT = 1841,	// Input as an exit button
            BS_IO_INPUT_WIEGAND = 1842		// Input as wiegand data
        }

        /// <summary>
        /// Cast into the BSIOConfig.xoutput slots.
        /// </summary>
        public enum OutputType
        {
            BS_IO_OUTPUT_DISABLED = 1860, // Relay output이 동작하지 않는다
            BS_IO_OUTPUT_DURESS = 1861,	// Relay output이 협박지문 입력에 사용된다
            BS_IO_OUTPUT_TAMPER = 1862,	// Relay output이 Tamper 스위치의 입력에 사용된다
            BS_IO_OUTPUT_AUTH_SUCCESS = 1863,	// Relay output이 인증 성공시에 동작한다
            BS_IO_OUTPUT_AUTH_FAIL = 1864, // Relay output이 인증 실패시에 동작한다
            BS_IO_OUTPUT_WIEGAND = 1865	// Relay output이 Wiegand 출력시에 동작한다
        }

        public enum PrivateInfo
        {
            PRIVATE_TYPE_USER = 0x00,
            PRIVATE_TYPE_GROUP = 0x01
        }

        public enum UserHeader
        {
            BS_USER_HEADER_ONLY = 1,			// 헤더만
            BS_USER_HEADER_TEMPLATE = 2,			// 헤더 + 템플릿
            BS_USER_HEADER_PICTURE = 3,			// 헤더 + 사진
            BS_USER_HEADER_TEMPLATE_PICTURE = 4			// 헤더 + 템플릿 + 사진
        }

        public enum UserSecurityValues
        {
            BS_USER_SECURITY_DEFAULT = 260,	// 최저
            BS_USER_SECURITY_LOWER = 261,	// 낮음
            BS_USER_SECURITY_LOW = 262,	// 보통 낮음
            BS_USER_SECURITY_NORMAL = 263,	// 보통
            BS_USER_SECURITY_HIGH = 264,	// 보통 높음
            BS_USER_SECURITY_HIGHER = 265	// 높음
        }

        public enum UserValues
        {
            BS_USER_ADMIN = 240,		// 관리자
            BS_USER_NORMAL = 241		// 사용자
        }

        public enum WLanEncryptionType
        {
            BS_WLAN_NO_ENCRYPTION = 2090,	// 암호화 없음
            BS_WLAN_WEP = 2091,	// WEP
            BS_WLAN_TKIP_AES = 2092		// TKIP/AES
        }

        public enum WLanKey
        {
            BS_WLAN_KEY_ASCII = 2100,	// ASCII
            BS_WLAN_KEY_HEX = 2101		// HEX
        }

        /// <summary>
        /// Values step by 2, so 1241 and 1243 are not members.
        /// </summary>
        public enum ConfigBackGround
        {
            BS_UI_BG_LOGO = 1240,
            BS_UI_BG_NOTICE = 1242,//공지사항
            BS_UI_BG_PICTURE = 1244
        }

        /// <summary>
        /// Stored in BSIPConfig.lanType as 0, 1 or 2.
        /// </summary>
        public enum ConfigEthernetType
        {
            BS_IP_DISABLE = 0,
            BS_IP_ETHERNET = 1,
            BS_IP_WLAN = 2,
        }

        public enum ConfigIdentification
        {
            BS_1TON_FREESCAN = 1040,	// 항상 인증화면 유지
            BS_1TON_BUTTON = 1041,	// FreeScan key 가 눌려진 다음에 인증화면 
            BS_1TON_DISABLE = 1042   	// 1:N 인식 기능 없음
        }

        /// <summary>
        /// Values skip 1262, so the members are 1260, 1261 and 1263.
        /// </summary>
        public enum ConfigInfo
        {
            BS_UI_INFO_NONE = 1260,
            BS_UI_INFO_TIME = 1261,
            BS_UI_INFO_NOTICE = 1263
        }

        public enum ConfigLanguage
        {
            BS_UI_LANG_KOREAN = 1220,
            BS_UI_LANG_ENGLISH = 1221,
            BS_UI_LANG_CUSTOM = 1222
        }

        /// <summary>
        /// Values step by 2; BSDisplayConfig.timeout takes a plain int, not this enum.
        /// </summary>
        public enum ConfigTimeout
        {
            BS_UI_TIMEOUT_INDEFINITE = 1280,
            BS_UI_TIMEOUT_10 = 1282,//10초
            BS_UI_TIMEOUT_20 = 1284,//20초
            BS_UI_TIMEOUT_30 = 1286
        }

        public enum ConfigTna
        {
            BS_TNA_DISABLE = 1060,//출퇴근/조업/식당 버튼으로 변경되지 않는다
            BS_TNA_FUNCTION_KEY = 1061//출퇴근/조업/식당 버튼에 해당하는 기능들을 설정
        }

        /// <summary>
        /// Only the first member has an explicit value; the rest count up by one, so BS_SOUND_SCAN
        /// is 5.
        /// </summary>
        public enum DisplaySound
        {
            BS_SOUND_START = 0,
            BS_SOUND_CLICK,
            BS_SOUND_SUCCESS,
            BS_SOUND_QUESTION,
            BS_SOUND_ERROR,
            BS_SOUND_SCAN
        }

        /// <summary>
        /// Cast into BSWLANPreset.authType.
        /// </summary>
        public enum WLanauthType
        {
            BS_WLAN_AUTH_OPEN = 2080,
            BS_WLAN_AUTH_SHARED = 2081,
            BS_WLAN_AUTH_WPA_PSK = 2082
        }

        /// <summary>
        /// Cast into BSWLANPreset.operationMode.
        /// </summary>
        public enum WLanOpMode
        {
            BS_WLAN_MANAGED = 2060,
            BS_WLAN_AD_HOC = 2061
        }
    }
}
