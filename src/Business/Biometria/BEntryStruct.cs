/*
 * Defines fixed-layout value types that mirror native records exchanged with terminals, along with
 * the size limits and codes those records use. Each struct is laid out sequentially. Fields marked
 * ByValArray are marshaled as inline fixed-length arrays, so the managed array given to the
 * marshaler has to have exactly the declared length. For that reason most constructors allocate
 * each fixed array at full size and then copy, cut or pad the caller's data into it. Strings
 * become NUL-padded char arrays, and DateTime values become seconds since the Unix epoch. Wrapper
 * structs such as Config, ConfigSystem and BSLogRecordTotal pair a count with the data block it
 * describes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;


namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Acts only as a container: it holds no state, and every member is a constant, an enum or a
    /// nested struct.
    /// </summary>
    public class BEntryStruct
    {
        //bsentry.h
        public const int BS_SCHEDULE_PER_GROUP = (16);       /* maximum number of schedule items within a group */
        public const int BS_GROUP_PER_USER = (4);                 /* maximum number of group items assigned to a user */
        public const int BS_MAX_HOLIDAY = (16);               /* maximum number of holiday to be supported */
        public const int BS_MAX_SCHEDULE = (64);          /* maximum number of schedule to be supported */
        public const int BS_MAX_ACCESS_GROUP = (64);          /* maximum number of access group to be supported */
        public const int BS_AC_NOT_USED = (-1);                     /* A C T I O N   N O T   U S E D */


        /// <summary>
        /// These name limits leave out a terminator: BSUserHdrEx reserves BS_MAX_NAME_LEN + 1 = 33
        /// characters per name, while BSAccessGroup uses BS_MAX_ACCESS_NAME_LEN as it is, with no
        /// extra slot.
        /// </summary>
        public const int BS_MAX_NAME_LEN          =(32);
        /// <summary>
        /// BSUserHdrEx sizes its password to BS_MAX_PASS_LEN + 1 = 17 characters, both in the
        /// marshaled array and in the constructor's cut or pad.
        /// </summary>
        public const int BS_MAX_PASS_LEN          =(16);
        public const int BS_MAX_ACCESS_NAME_LEN   =(32);

        public const int BS_SUCCESS = 0;

        public const int BS_DEVICE_BIOSTATION	=(0);
        public const int BS_DEVICE_BEPLUS		= (1);

        public const int NO_ACCESS_GROUP = 253;
        public const int FULL_ACCESS_GROUP = 254;

        /// <summary>
        /// BEUserHdr casts this value to a byte and stores it in cardFlag.
        /// </summary>
        public enum CardType
        {
            NORMAL_CARD = 0,
            BYPASS_CARD = 1,
        }

        /// <summary>
        /// This is the only member, and BEUserHdr writes it into cardVersion for every user it
        /// builds.
        /// </summary>
        public enum CardVersion
        {
            CARD_VERSION_1 = 19
        }

        public enum BEPLUS_Config
        {
            BEPLUS_CONFIG = 80,
            BEPLUS_CONFIG_SYS_INFO = 81,
        }


        /// <summary>
        /// Receives a block of log records: numrecord counts the entries in use, and record is
        /// marshaled as a fixed run of 1500 BSLogRecord entries, which is 24000 bytes at 16 bytes
        /// each.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct BSLogRecordTotal
        {
            public Int32 numrecord;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1500)]
            public BSLogRecord[] record;

            public BSLogRecordTotal(Int32 _numrecord, BSLogRecord[] _record)
            {
                this.numrecord = _numrecord;
                this.record = _record;
            }

            /// <summary>
            /// Sets only the count; record starts as an empty array.
            /// </summary>
            public BSLogRecordTotal(Int32 _numrecord)
            {
                this.numrecord = _numrecord;
                this.record = new BSLogRecord[]{};
            }
        }

        #region Config Structs
        /// <summary>
        /// Pairs a count with one BEConfigData block. Because configdata is embedded by value, the
        /// native size is the 4-byte count plus the full BEConfigData layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct Config
        {
            public Int32 totaldata;
            public BEConfigData configdata;

            public Config(Int32 _totaldata, BEConfigData _configdata)
            {
                this.totaldata = _totaldata;                
                this.configdata = _configdata;
            }
        }

        /// <summary>
        /// Same shape as Config, but carries a BESysInfoData block instead.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct ConfigSystem
        {
            public Int32 totaldata;
            public BESysInfoData configdata;

            public ConfigSystem(Int32 _totaldata, BESysInfoData _configdata)
            {
                this.totaldata = _totaldata;
                this.configdata = _configdata;
            }
        }

        /// <summary>
        /// nofusers is stored as given and is not checked against users.Length.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct BEALLUserHdr
        {
            public Int32  nofusers;
            public BEUserHdr[] users;
            public BEALLUserHdr(Int32 _nofusers, BEUserHdr[] _users)
            {
                this.nofusers = _nofusers;
                this.users = _users;
            }
        }


        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct ArrayTemplateData
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1536)]
            public Byte[] TemplateData;
            /// <summary>
            /// Always allocates the full 1536 bytes so the array matches SizeConst, then copies up
            /// to 1536 input bytes. A 400-byte template fills indexes 0 to 399 and leaves 400 to
            /// 1535 at zero. A longer input is cut at 1536, and null gives an all-zero block.
            /// </summary>
            public ArrayTemplateData(byte[] _TemplateData)
            {
                this.TemplateData = new Byte[1536];
                if (_TemplateData == null) return;
                for (int i = 0; i < _TemplateData.GetLength(0); i++)
                {
                    if (i < 1536)
                        this.TemplateData[i] = _TemplateData[i];
                }
            }
        }

        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct SimpleArray
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 384)]
            public Byte[] TemplateData;
            /// <summary>
            /// Uses the same copy rule as ArrayTemplateData with a 384-byte block: a longer input
            /// is cut, and a shorter or null input leaves zeros after the copied bytes.
            /// </summary>
            public SimpleArray(byte[] _TemplateData)
            {
                this.TemplateData = new Byte[384];
                if (_TemplateData == null) return;
                for (int i = 0; i < _TemplateData.GetLength(0); i++)
                {
                    if (i < 384)
                        this.TemplateData[i] = _TemplateData[i];
                }
            }
        }

        /// <summary>
        /// The char arrays here are marshaled under the StructLayout default Ansi character set, so
        /// each char takes one byte in native memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct BSUserHdrEx
        {
            public uint ID;
            public ushort reserved1;
            public ushort adminLevel;
            public ushort securityLevel;
            public ushort statusMask;
            public uint accessGroupMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public char[] names;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public char[] department;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (BS_MAX_PASS_LEN + 1))]
            public char[] password;
            public ushort numOfFinger;
            public ushort duressMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public ushort[] checksum;
            public uint authLimitCount;
            public uint timedAntiPassback;
            public uint cardID;
            public byte bypasscard;
            public byte disabled;
            public uint expireDateTime;
            public Int32 CustomID;
            public Int32 version;
            public uint startDateTime;
            
            /// <summary>
            /// reserved1, statusMask, authLimitCount, timedAntiPassback, disabled and version are
            /// set to zero whatever the input, so this constructor cannot set them. _names,
            /// _department, _password and _checksum must not be null, because their Length or
            /// GetLength is read first.
            /// </summary>
            public BSUserHdrEx(uint _ID, ushort _adminLevel, ushort _securityLevel, uint _accessGroupMask, 
                                                    string _names, string _department, string _password, ushort _numOfFinger, 
                                                    ushort _duressMask, ushort[] _checksum, uint _cardID, byte _bypasscard, 
                                                    Int32 _dataInicio, Int32 _dataFim, Int32 _customID)
            {
                this.ID = _ID;

                
                this.reserved1 = 0;
                this.adminLevel = _adminLevel;
                this.securityLevel = _securityLevel;
                this.statusMask = 0;
                this.accessGroupMask = _accessGroupMask;

                // Forces the name to exactly BS_MAX_NAME_LEN + 1 = 33 characters to match
                // SizeConst. For example, "Ana" becomes "Ana" followed by 30 NUL characters, and a
                // 40-character name keeps only its first 33.
                if (_names.Length > (BS_MAX_NAME_LEN + 1))
                    _names = _names.Substring(0, BS_MAX_NAME_LEN + 1);
                else
                    _names = _names.PadRight(BS_MAX_NAME_LEN + 1, '\0');
                this.names = _names.ToCharArray();

                // The department gets the same 33-character cut or pad as the name.
                if (_department.Length > (BS_MAX_NAME_LEN + 1))
                    _department = _department.Substring(0, BS_MAX_NAME_LEN + 1);
                else
                    _department = _department.PadRight(BS_MAX_NAME_LEN + 1, '\0');
                this.department = _department.ToCharArray();

                // The password is cut or NUL-padded to 17 characters, matching SizeConst
                // BS_MAX_PASS_LEN + 1.
                if (_password.Length > (BS_MAX_PASS_LEN + 1))
                    _password = _password.Substring(0, BS_MAX_PASS_LEN + 1);
                else
                    _password = _password.PadRight(BS_MAX_PASS_LEN + 1, '\0');
                this.password = _password.ToCharArray();


                this.numOfFinger = _numOfFinger;
                this.duressMask = _duressMask;

                // Copies at most five checksum values; with a shorter input, the remaining slots
                // stay at zero.
                this.checksum = new ushort[5];
                for (int i = 0; i < _checksum.GetLength(0); i++)
                {
                    if (i < 5)
                        this.checksum[i] = _checksum[i];
                }
                this.authLimitCount = 0;
                this.timedAntiPassback = 0;
                this.cardID = _cardID;
                this.bypasscard = _bypasscard;
                this.disabled = 0;
                // In an unchecked context, casting Int32 to uint turns a negative value such as -1
                // into 4294967295, while a non-negative value keeps its number.
                this.startDateTime = (UInt32)_dataInicio;
                this.expireDateTime = (UInt32)_dataFim;
                this.CustomID = _customID;
                this.version = 0;
            }
        }

        /// <summary>
        /// A user header whose name, department and password are ushort arrays holding UTF-16 code
        /// units rather than chars.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct FSUserHdr
        {
            public uint ID;
            public ushort headerVersion;
            public ushort adminLevel;
            public ushort securityLevel;
            public ushort statusMask;
            public uint accessGroupMask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public ushort[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
            public ushort[] department;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public ushort[] password;
            public ushort numOfFace;
            public ushort numOfUpdatedFace;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public ushort[] faceLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] faceTemp;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public uint[] faceChecksum;
            public ushort authMode;
            public byte bypassCard;
            public byte disabled;
            public uint cardID;
            public uint customID;
            public uint startDateTime;
            public uint expireDateTime;
            public ushort faceUpdatedIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public ushort[] reserved;

            /// <summary>
            /// _faceLen, _faceTemp and _faceChecksum are copied element by element with no cap, so
            /// they must hold at most 25, 256 and 25 entries; otherwise an IndexOutOfRangeException
            /// is thrown. Shorter arrays leave zeros in the rest. _customCardID is widened to uint,
            /// and department stays all zeros.
            /// </summary>
            public FSUserHdr(uint _userID, DateTime dataInicio, DateTime dataFim, uint _cardID, byte _customCardID, BSUser.UserLevel _adminlevel,
                                    BSUser.UserSecurity _securityLevel, uint _accessGroupMask, ushort _numOfFace, ushort _numOfUpdatedFace, byte _disabled, string pin, string username,
                                    ushort[] _faceLen, byte[] _faceTemp, ushort[] _faceChecksum, byte _bypassCard)
            {
                headerVersion = 0;
                ID = _userID;
                statusMask = 0;                
                // TotalSeconds is a double, and the cast drops the fraction: a start 90.7 seconds
                // after the Unix epoch is stored as 90.
                startDateTime = (UInt32)(dataInicio.Subtract(new DateTime(1970,1,1)).TotalSeconds);
                expireDateTime = (UInt32)(dataFim.Subtract(new DateTime(1970,1,1)).TotalSeconds);
                cardID = _cardID;
                customID = _customCardID;

                adminLevel = (ushort)_adminlevel;
                securityLevel = (ushort)_securityLevel;
                accessGroupMask = _accessGroupMask;
                numOfFace = _numOfFace;
                numOfUpdatedFace = _numOfUpdatedFace;

                name = new ushort[48];
                department = new ushort[48];
                
                password = new ushort[16];
                faceLen = new ushort[25];
                faceTemp = new byte[256];
                faceChecksum = new uint[25];
                disabled = _disabled;

                for(int i=0; i< _faceLen.Length; i++)
                {
                    this.faceLen[i]= _faceLen[i];
                }
                for (int i = 0; i < _faceTemp.Length; i++)
                {
                    this.faceTemp[i] = _faceTemp[i];
                }
                for (int i = 0; i < _faceChecksum.Length; i++)
                {
                    // Each ushort checksum is widened into its uint slot.
                    this.faceChecksum[i] = _faceChecksum[i];
                }

                // The username is encoded as little-endian UTF-16 and block-copied by bytes into
                // the 48-element ushort array, so up to 48 code units (96 bytes) fit. "Ana" takes
                // 6 bytes, filling name[0] to name[2] and leaving the rest at zero. A longer name
                // makes BlockCopy throw ArgumentException.
                byte[] unicodeUsername = UnicodeEncoding.Unicode.GetBytes(username);
                Buffer.BlockCopy(unicodeUsername, 0, this.name, 0, unicodeUsername.Length);
                // The PIN is copied the same way into the 16-element password array, so it can
                // hold at most 16 code units (32 bytes).
                byte[] unicodePin = UnicodeEncoding.Unicode.GetBytes(pin);
                Buffer.BlockCopy(unicodePin, 0, this.password, 0, unicodePin.Length);

                authMode = 0x4; //  mode = 4(AUTH_PIN)
                
                bypassCard = _bypassCard;
                faceUpdatedIndex = 0;
                reserved = new ushort[48];
            }
        }

        /// <summary>
        /// A user header whose constructor derives the card flags, the duress bytes and the lift
        /// relay bitmask from higher-level arguments.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct BEUserHdr
        {
            public Int32 version;
            public uint userID;

            public Int32  startTime;
            public Int32 expiryTime;

            public uint cardID;

            public byte cardCustomID;
            public byte commandCardFlag;
            public byte cardFlag;
            public byte cardVersion;

            public ushort adminLevel;
            public ushort securityLevel;

            public uint accessGroupMask;

            public ushort numOfFinger;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public ushort[] fingerChecksum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] isDuress;
            public int disabled;

            public int opMode;
            public int dualMode;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] password;

            public uint fullCardCustomID;               // 32 bit card

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] liftRelay;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Int32[] reserved2;

            /// <summary>
            /// _fingerChecksum must hold at least two values, and pin and andares must not be null.
            /// version, opMode, dualMode and commandCardFlag are always set to fixed values.
            /// </summary>
            public BEUserHdr(uint _userID, DateTime dataInicio, DateTime dataFim, uint _cardID, byte _customCardID, CardType cardype, BSUser.UserLevel _adminlevel,
                BSUser.UserSecurity _securityLevel, uint _accessGroupMask, ushort _numOfFinger, ushort[] _fingerChecksum,
                Int16 _isDuress, int _disabled, string pin, uint cardreserved, List<byte> andares
                )
            {
                version = 1;

                this.userID = _userID;

                // Start and expiry are stored as whole seconds since the Unix epoch; the int cast
                // drops any fraction.
                this.startTime = (int)dataInicio.Subtract(new DateTime(1970,1,1)).TotalSeconds;
                this.expiryTime = (int) dataFim.Subtract(new DateTime(1970,1,1)).TotalSeconds;

                this.commandCardFlag = 0;
                this.cardID = _cardID;
                this.cardCustomID = _customCardID;
                this.cardFlag = (byte) cardype;
                this.cardVersion = (byte)CardVersion.CARD_VERSION_1;

                this.adminLevel = (ushort)_adminlevel;
                this.securityLevel = (ushort)_securityLevel;

                this.accessGroupMask = _accessGroupMask;

                this.numOfFinger = _numOfFinger;
                this.fingerChecksum = new ushort[2];
                this.fingerChecksum[0] = _fingerChecksum[0];
                this.fingerChecksum[1] = _fingerChecksum[1];

                // Splits the 16-bit duress value low byte first: 0x0102 gives isDuress[0] = 0x02
                // and isDuress[1] = 0x01.
                this.isDuress = new byte[2];
                this.isDuress[0] = (byte)(_isDuress&0xFF);
                this.isDuress[1] = (byte)((_isDuress>>8) & 0xFF);

                this.disabled = _disabled;

                this.opMode = 0;
                this.dualMode = 0;

                // The PIN is cut or NUL-padded to exactly 16 characters so that password matches
                // its SizeConst.
                if (pin.Length > 16)
                    pin = pin.Substring(0, 16);
                else
                    pin = pin.PadRight(16, '\0');
                this.password = pin.ToCharArray();

                this.fullCardCustomID = cardreserved;

                this.liftRelay = new byte[16];
                for (int i = 0; i < this.liftRelay.Length; i++)
                {
                    this.liftRelay[i] = 0;
                }

                // Each floor number sets one bit in the 128-bit liftRelay map, counting from the
                // most significant bit of each byte. For floor 10, div8 = 1 and rest = 2, so
                // liftRelay[1] |= 0x20. Because bits are OR-ed in, duplicate floors do no harm. A
                // floor of 128 or more indexes past the 16 bytes and throws
                // IndexOutOfRangeException.
                foreach (byte andar in andares)
                {
                    byte div8 = (byte)(andar / 8);
                    byte rest = (byte)(andar - div8 * 8);
                    this.liftRelay[div8] |= (byte)(0x1 << (7 - rest));
                }

                // Allocated at the declared 10 elements so the array matches its SizeConst.
                this.reserved2 = new Int32[10];
            }
        }


        /// <summary>
        /// A pair of counts, users and templates, which the constructor stores unchanged.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct GetUserDBInfo
        {
            public Int32 nogusers;
            public Int32 nogTemplates;
            public GetUserDBInfo(Int32 _nogusers, Int32 _nogTemplates)
            {
                this.nogusers = _nogusers;
                this.nogTemplates = _nogTemplates;
            }
        }

        /// <summary>
        /// Bundles a user header with its template bytes. The constructor stores a reference to the
        /// template array and does not copy it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct UserAtributes
        {
            public BEUserHdr userinfo;
            public Byte[] template;

            public UserAtributes(BEntryStruct.BEUserHdr _userinfo, byte[] _template)
            {
                this.userinfo = _userinfo;
                this.template = _template;
            }
        }


        [StructLayout(LayoutKind.Sequential), Serializable] // Access Groups
        public struct BSAccessGroup
        {
            public Int32 groupID;
            public Int32 numOfSchedule;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BS_SCHEDULE_PER_GROUP)]
            public Int32[] scheduleID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BS_MAX_ACCESS_NAME_LEN)]
            public char[] names;
            /// <summary>
            /// Copies up to BS_SCHEDULE_PER_GROUP (16) schedule IDs into a new array, leaving
            /// unused slots at zero, and cuts or NUL-pads the name to exactly 32 characters.
            /// numOfSchedule is stored as given and is not checked against _scheduleID. _scheduleID
            /// and _nome must not be null.
            /// </summary>
            public BSAccessGroup(Int32 _groupID, Int32 _numOfSchedule, Int32[] _scheduleID, string _nome)
            {
                this.groupID = _groupID;
                this.numOfSchedule = _numOfSchedule;

                this.scheduleID = new Int32[BS_SCHEDULE_PER_GROUP];
                for (int i = 0; i < _scheduleID.GetLength(0); i++)
                {
                    if (i < BS_SCHEDULE_PER_GROUP)
                        this.scheduleID[i] = _scheduleID[i];
                }
                if (_nome.Length > BS_MAX_ACCESS_NAME_LEN)
                    _nome = _nome.Substring(0, BS_MAX_ACCESS_NAME_LEN);
                else
                    _nome = _nome.PadRight(BS_MAX_ACCESS_NAME_LEN, '\0');
                this.names = _nome.ToCharArray();
            }
        }
        
        /// <summary>
        /// numofdevices counts the entries in three arrays of 32 slots each. The constructor stores
        /// the caller's arrays by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct SearchDeviceInLAN
        {
            public Int32 numofdevices;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public UInt32[] deviceids;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Int32[] devicetipos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public String[] enderecos;

            public SearchDeviceInLAN(Int32 _numofdevices, UInt32[] _deviceids, Int32[] _devicetipos, String[] _enderecos)
            {
                this.numofdevices = _numofdevices;
                this.deviceids = _deviceids;
                this.devicetipos = _devicetipos;
                this.enderecos = _enderecos;
            }
        }

        /// <summary>
        /// Has no constructor, so in a default instance every array field is null and must be sized
        /// to its SizeConst before marshaling. The bool fields are marshaled as single bytes
        /// through UnmanagedType.I1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct BEConfigData
        {
            public UInt32 magicNo;
            public Int32 version;
            public UInt32 timestamp;
            public UInt32 checksum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] headerReserved;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] opMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] opModeSchedule;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] opDoubleMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Int32[] opReserved;

            [MarshalAs(UnmanagedType.I1)]
            public bool useDHCP;
            public UInt32 ipAddr;
            public UInt32 gateway;
            public UInt32 subnetMask;
            public UInt32 serverIpAddr;
            public Int32 port;
            [MarshalAs(UnmanagedType.I1)]
            public bool useServer;
            [MarshalAs(UnmanagedType.I1)]
            public bool synchTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Int32[] ipReserved;

            public Int32 securityLevel;

            public Int32 fastMode;
            public Int32 fingerReserved1;
            public Int32 timeout;
            public Int32 matchTimeout;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public Int32[] fingerReserved2;

            /// <summary>
            /// The trailing padding of 3016 Int32 values (12064 bytes) fills out the native block
            /// after the named fields.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3016)]
            public Int32[] padding;
        }

        /// <summary>
        /// Shares BEConfigData's header layout: magic number, version, timestamp, checksum and four
        /// reserved words.
        /// </summary>
        [StructLayout(LayoutKind.Sequential), Serializable]
        public struct BESysInfoData
        {
            public UInt32 magicNo;
            public Int32 version;
            public UInt32 timestamp;
            public UInt32 checksum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] headerReserved;

            public UInt32 ID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Byte[] macAddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] boardVer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Byte[] firmwareVer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public Int32[] reserved;
        }

        #endregion
        #region Log Stucts
        /// <summary>
        /// Has no StructLayout attribute, but C# structs default to sequential layout. The fields
        /// add up to 1 + 1 + 2 + 4 + 4 + 4 = 16 bytes, each at its natural alignment, so no padding
        /// is inserted.
        /// </summary>
        public struct BSLogRecord            //  16 bytes
        {
            public Byte eventType;                    // Event Type
            public Byte subEvent;
            public UInt16 tnaEvent;
            public Int32 eventTime;                   // Time stamp for the event
            public UInt32 userID;                // ID for target user
            public UInt32 reserved;
        } // "sizeof BSLogRecord" must be 16 bytes
        #endregion
    }
}
