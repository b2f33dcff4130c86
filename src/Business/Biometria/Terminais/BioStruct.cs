/*
 * Declares managed mirrors of the terminal's native records, together with size limits and type
 * constants, so the records can be copied to and from unmanaged memory with Marshal. Field order
 * and each ByValArray SizeConst fix the native layout, so reordering fields or changing a size
 * changes what the device reads. Constructors normalise loose inputs to that layout: each fixed
 * array is allocated at its declared length and filled up to it, surplus input is dropped, and
 * names are cut or NUL-padded to exactly 32 characters. The BSAll* types only pair a count with an
 * array and carry no MarshalAs on that array.
 */
using System;
using System.Runtime.InteropServices;


namespace QuabeLor.Business.Biometria.Terminais
{
    public class BioStruct
    {
        /// <summary>
        /// Terminal model codes, with -1 reserved for an unknown model.
        /// </summary>
        public const int BS_DEVICE_UNKNOWN = (-1);
        public const int BS_DEVICE_BIOSTATION = (0);
        public const int BS_DEVICE_BIOENTRY_PLUS = (1);
        public const int BS_DEVICE_BIOLITE = (2);
        public const int BS_DEVICE_XPASS = (3);
        public const int BS_DEVICE_DSTATION = (4);
        public const int BS_DEVICE_XSTATION = (5);

        public const int NORMAL_FINGER = (1);
        public const int DURESS_FINGER = (2);

        /// <summary>
        /// Fixed capacities. BS_SCHEDULE_PER_GROUP sizes BSAccessGroup.scheduleID, BS_MAX_HOLIDAY
        /// sizes both holiday lists, and BS_MAX_ACCESS_NAME_LEN sizes every names array.
        /// </summary>
        public const int BS_SCHEDULE_PER_GROUP = (16);
        public const int BS_GROUP_PER_USER = (4);

        public const int BS_MAX_HOLIDAY = (32);
        public const int BS_MAX_SCHEDULE = (64);
        public const int BS_MAX_ACCESS_GROUP = (64);

        public const int BS_AC_NOT_USED = (-1);

        public const int BS_MAX_ACCESS_NAME_LEN = (32);

        /// <summary>
        /// Number of start/end pairs per day in BSTimeCode; it is declared short but is used
        /// directly as a SizeConst.
        /// </summary>
        public const short BS_TIMECODE_PER_DAY  = 5;

        /// <summary>
        /// The same 32 appears as a literal in BSAccessGroupEx and as BSAccessGroupTipo.MAX_READER.
        /// </summary>
        public const int MAX_READER = 32;


        /// <summary>
        /// One time window within a day, with both ends stored as minutes since midnight.
        /// </summary>
        public struct BSTimeCodeElem
        {
            public ushort startTime;
            public ushort endTime;
            
            public BSTimeCodeElem(DateTime inicio, DateTime Fim)
            {
                // Subtracting midnight of the same day keeps only the time of day, so the date
                // parts of both arguments are ignored. For example, 08:30 gives 510 and 17:45
                // gives 1065. The cast truncates, so 08:30:59 still gives 510, and the largest
                // possible value is 1439 at 23:59.
                var ess = inicio.Subtract(new DateTime(inicio.Year, inicio.Month, inicio.Day));

                this.startTime  = (ushort) ess.TotalMinutes;

                ess = Fim.Subtract(new DateTime(Fim.Year, Fim.Month, Fim.Day));

                this.endTime    = (ushort) ess.TotalMinutes;
            }

        }

        /// <summary>
        /// One day's windows; SizeConst expects five elements.
        /// </summary>
        public struct BSTimeCode
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = BS_TIMECODE_PER_DAY)]
            public BSTimeCodeElem[] codeElement;

            public BSTimeCode(BSTimeCodeElem[] _codeElement)
            {
                // The array reference is stored as given, with no copy and no length check.
                codeElement = _codeElement;
            }
        }


        //----------------------------------------------
        public struct BSRelayConfig
        {
            public int xevent;              //Event wich opens the door - BS_RELAY_EVENT_NONE
            public int openDuration;        //Door open duration (unit: ms) - 3000
            public int lockSchedule;        //Reserved
            public int unlockSchedule;      //Reserved
            /// <summary>
            /// By default a bool field is marshalled as a 4-byte BOOL, so this field takes the same
            /// space as the ints around it.
            /// </summary>
            public bool useinterfone;       //Interfone
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
            public int[] reserved;          //reserved

            /// <summary>
            /// Converts the RelayEvent to its int value (1800 to 1802) and allocates the seven
            /// reserved ints, which start at zero.
            /// </summary>
            public BSRelayConfig(RelayEvent _event,int _openduration, int _lockShedule, int _unlockShedule, bool _useinterfone)
	        {
                xevent = (int)_event;
                openDuration = _openduration;
                lockSchedule = _lockShedule;
                unlockSchedule = _unlockShedule;
	            useinterfone = _useinterfone;
                reserved = new int[7];
	        }
        }

        //----------------------------------------------
        public struct BSTimeSchedule
        {
            /// <summary>
            /// A weekly schedule: seven per-day BSTimeCode entries, one holiday list ID and a
            /// 32-character name.
            /// </summary>
            public int scheduleID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=7)]
            public BSTimeCode[] timeCode; //7 dias DOM-SAB
            public int holidayID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_ACCESS_NAME_LEN)]
            public char[] names;

            public BSTimeSchedule(int _sheduleID, BSTimeCode[] _timeCode, int _holidayID, string _nome)
            {
                scheduleID = _sheduleID;
                timeCode = new BSTimeCode[7];
                // Copies at most seven day entries into a fresh seven-slot array. Shorter input
                // leaves the remaining days as default BSTimeCode values whose codeElement is
                // null. A null _timeCode throws.
                for (int i = 0; i < _timeCode.GetLength(0); i++) {
                     if (i < 7)
                        timeCode[i] = _timeCode[i];
                }

                holidayID = _holidayID;

                // Longer names are cut to 32 characters and shorter ones are padded with '\0', so
                // names always has exactly 32 elements; a null name throws. For example, "Turno A"
                // becomes those 7 characters followed by 25 NUL characters.
                if (_nome.Length > BS_MAX_ACCESS_NAME_LEN)
                    _nome = _nome.Substring(0, BS_MAX_ACCESS_NAME_LEN);
                else
                    _nome = _nome.PadRight(BS_MAX_ACCESS_NAME_LEN, '\0');

                names = _nome.ToCharArray();
            }
        }

        public struct BSTimeScheduleEx
        {
            /// <summary>
            /// Extended schedule with two holiday list IDs, nine time-code slots and two reserved
            /// ints.
            /// </summary>
            public int scheduleID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_ACCESS_NAME_LEN)]
            public char[] names;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
            public int[] holidayID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=9)]
            public BSTimeCode[] timeCode;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
            public int[] reserved;

            public BSTimeScheduleEx(int _sheduleID, BSTimeCode[] _timeCode, int[] _holidayID, string _nome)
            {
                scheduleID = _sheduleID;
                // Nine slots are allocated, but the loop copies only indices 0 to 6. Slots 7 and 8
                // therefore stay default even when more entries are passed.
                timeCode = new BSTimeCode[9];
                for (int i = 0; i < _timeCode.GetLength(0); i++) {
                     if (i < 7)
                        timeCode[i] = _timeCode[i];
                }

                // Exactly two holiday IDs are taken. An array with fewer than two elements throws
                // IndexOutOfRangeException, and any further elements are ignored.
                holidayID = new int[2];
                holidayID[0] = _holidayID[0];
                holidayID[1] = _holidayID[1];

                // Same 32-character cut-or-pad rule as BSTimeSchedule.
                if (_nome.Length > BS_MAX_ACCESS_NAME_LEN)
                    _nome = _nome.Substring(0, BS_MAX_ACCESS_NAME_LEN);
                else
                    _nome = _nome.PadRight(BS_MAX_ACCESS_NAME_LEN, '\0');

                names = _nome.ToCharArray();
                reserved = new int[2];
            }
        }

        public struct BSAllTimeSchedule
        {
            /// <summary>
            /// The constructor stores the count and the array as given, so nofshedules is never
            /// checked against shedule.Length.
            /// </summary>
            public int nofshedules;
            public BSTimeScheduleEx[] shedule;

            public BSAllTimeSchedule(int _nofshedules, BSTimeScheduleEx[] _shedules )
            {
                nofshedules = _nofshedules;
                shedule = _shedules;
                
            }
        }


        public struct BSAccessGroupEx
        {
            /// <summary>
            /// Extended access group with 32 reader slots and 32 schedule slots; the constructor
            /// always sets userID to 0.
            /// </summary>
            public int groupID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_ACCESS_NAME_LEN)]
            public char[] names;
            public int numOfReader;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
            public UInt32[] readerID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=32)]
            public int[] scheduleID;
            public UInt32 userID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
            public int[] reserved;

            public BSAccessGroupEx(int _groupID, int _numOfReader, UInt32[] _readerID, int[] _scheduleID, string _nome)
            {
                groupID         = _groupID;
                // numOfReader is stored as passed, not counted from _readerID, so the two values
                // can disagree.
                numOfReader     = _numOfReader;

                // Both arrays are allocated at the 32 slots their SizeConst declares. Input past
                // 32 elements is dropped, and unused slots stay 0.
                readerID        = new uint[32];
                scheduleID      = new int[32];

                for (int i = 0; i < _readerID.GetLength(0); i++)
                {
                    if (i < 32)
                        readerID[i] = _readerID[i];
                }

                for (int i = 0; i < _scheduleID.GetLength(0); i++)
                {
                    if (i < 32)
                        scheduleID[i] = _scheduleID[i];
                    
                }

                if (_nome.Length > BS_MAX_ACCESS_NAME_LEN)
                    _nome = _nome.Substring(0, BS_MAX_ACCESS_NAME_LEN);
                else
                    _nome = _nome.PadRight(BS_MAX_ACCESS_NAME_LEN, '\0');

                names           = _nome.ToCharArray();
                userID          = 0;
                reserved        = new int[3];

            }
        }
        public struct BSAllAccessGroupEx
        {
            /// <summary>
            /// Count-plus-array wrapper like BSAllTimeSchedule; the count is not checked against
            /// the array length.
            /// </summary>
            public int numofgroups;
            public BSAccessGroupEx[] accessgroup;

            public BSAllAccessGroupEx(int _numofgroups, BSAccessGroupEx[] _accessgroup)
            {
                numofgroups = _numofgroups;
                accessgroup = _accessgroup;

            }

        }

        // The Holiday entry consists of month and day information.
        // The bit 0 ~ 7: day
        // The bit 8 ~ 15: month
        public struct BSHoliday
        {
            /// <summary>
            /// Holiday list with up to 32 packed dates sharing one BSTimeCode.
            /// </summary>
            public int holidayID;                                     // Holiday ID
            public int numOfHoliday;                                     // The number of normal holiday
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_HOLIDAY)]
            public short[] holiday;   // The list of normal holidays
            public BSTimeCode timeCode;            // The time schedule applied to the specified holidays
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_ACCESS_NAME_LEN)]
            public char[] names;             // The name of the holiday list

            public BSHoliday(int _HolidayID, int _numOfHoliday,DateTime[] _diaFeriado, BSTimeCode _timeCode, string _nome)
	        {
                holidayID = _HolidayID;
                numOfHoliday = _numOfHoliday;
                holiday = new short[BS_MAX_HOLIDAY];

                // Each date is packed with the month in bits 8 to 15 and the day in bits 0 to 7,
                // and the year is discarded. For example, 25 December gives (12 << 8) | 25 = 3097.
                // Dates past the 32nd are dropped, and numOfHoliday is stored as passed rather
                // than counted.
                for (int i = 0; i < _diaFeriado.GetLength(0); i++)
                {
                    if (i < BS_MAX_HOLIDAY )
                        holiday[i] = (short)((_diaFeriado[i].Month << 8) | _diaFeriado[i].Day);
                }

                timeCode = _timeCode;

                if (_nome.Length > BS_MAX_ACCESS_NAME_LEN)
                    _nome = _nome.Substring(0, BS_MAX_ACCESS_NAME_LEN);
                else
                    _nome = _nome.PadRight(BS_MAX_ACCESS_NAME_LEN, '\0');

                names = _nome.ToCharArray();

	        }
        };


        // The Holiday entry consists of month and day information.
        // The bit 0 ~ 7: day or start day
        // The bit 8 ~ 15: month
        // The bit 15 ~ 23: year
        public struct BSHolidayEx
        {
            /// <summary>
            /// Extended holiday list whose entries are BSHolidayElemEx records instead of packed
            /// shorts.
            /// </summary>
            public int holidayID;                                       // Holiday ID
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_ACCESS_NAME_LEN)]
            public char[] names;                                        // The name of the holiday list
            public int numOfHoliday;                                    // The number of normal holiday
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_HOLIDAY)]
            public BSHolidayElemEx[] holiday;                           // The list of normal holidays

            public BSHolidayEx(int _HolidayID, int _numOfHoliday,BSHolidayElemEx[] _diaFeriado, string _nome)
	        {
                holidayID = _HolidayID;
                numOfHoliday = _numOfHoliday;

                // Copies up to 32 entries into a full-size array, and unused slots keep all five
                // fields at zero.
                holiday = new BSHolidayElemEx[BS_MAX_HOLIDAY];

                for (int i = 0; i < _diaFeriado.GetLength(0); i++)
                {
                    if (i < BS_MAX_HOLIDAY )
                        holiday[i] = _diaFeriado[i];
                }

                if (_nome.Length > BS_MAX_ACCESS_NAME_LEN)
                    _nome = _nome.Substring(0, BS_MAX_ACCESS_NAME_LEN);
                else
                    _nome = _nome.PadRight(BS_MAX_ACCESS_NAME_LEN, '\0');

                names = _nome.ToCharArray();

	        }
        };

        
        /// <summary>
        /// Five one-character fields. The constructor assigns them unchanged, so the caller must
        /// supply each value already encoded.
        /// </summary>
        public struct BSHolidayElemEx
        {
            public char flag;           // 0 : not used, 1:working day, 2: holiday
            public char year;           // we can express range from 1980 ~ 2100
            public char month;
            public char startday;       // date of month (1~31)
            public char duration;       // fobidden area duration (1~31 days)

            public BSHolidayElemEx(char _flag, char _year, char _month, char _startday, char _duration)
            {
                flag        = _flag;
                year        = _year;
                month       = _month;
                startday    = _startday;
                duration    = _duration;
            }
        }

        public struct BSAllHoliday
        {
            /// <summary>
            /// Count-plus-array wrapper; the constructor stores both values unchecked.
            /// </summary>
            public int nofholidays;
            public BSHolidayEx[] holiday;

            public BSAllHoliday(int _nofholidays, BSHolidayEx[] _holiday)
            {
                nofholidays = _nofholidays;
                holiday = _holiday;
            }
        }

        public struct BSAllAccessGroup
        {
            /// <summary>
            /// Same shape as BSAllAccessGroupEx and also holds BSAccessGroupEx entries.
            /// </summary>
            public int nofacessgroups;
            public BSAccessGroupEx[] acessgroup;

            public BSAllAccessGroup(int _nofacessgroups, BSAccessGroupEx[] _acessgroup)
            {
                nofacessgroups = _nofacessgroups;
                acessgroup = _acessgroup;
            }
        }



        /// <summary>
        /// Access group with up to 16 schedule IDs, no reader list and a 32-character name.
        /// </summary>
        public struct BSAccessGroup
        {
            public int groupID;
            public int numOfSchedule;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_SCHEDULE_PER_GROUP)]
            public int[] scheduleID;
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=BS_MAX_ACCESS_NAME_LEN)]
            public char[] names;

            public BSAccessGroup(int _groupID, int _numOfSchedule, int[] _scheduleID, string _nome)
            {
                groupID         = _groupID;
                numOfSchedule   = _numOfSchedule;

                // Copies at most 16 schedule IDs; extra input is dropped and unused slots stay 0.
                scheduleID      = new int[BS_SCHEDULE_PER_GROUP];
                
                for (int i = 0; i < _scheduleID.GetLength(0); i++)
                {
                    if (i <  BS_SCHEDULE_PER_GROUP)
                        scheduleID[i] = _scheduleID[i];
                    
                }

                if (_nome.Length > BS_MAX_ACCESS_NAME_LEN)
                    _nome = _nome.Substring(0, BS_MAX_ACCESS_NAME_LEN);
                else
                    _nome = _nome.PadRight(BS_MAX_ACCESS_NAME_LEN, '\0');

                names           = _nome.ToCharArray();

            }
        }

        /// <summary>
        /// Special group and reader numbers. MAX_READER here repeats the 32 of the MAX_READER
        /// constant.
        /// </summary>
        public enum BSAccessGroupTipo
        {
            NO_ACCESS_GROUP     = 253,
            FULL_ACCESS_GROUP   = 254,
            ALL_DOOR            = 0,
            MAX_READER          = 32
        }
        public struct BSLogRecordEx
        {
            /// <summary>
            /// Fields total 24 bytes with no padding, at offsets 0, 1, 2, 4, 8, 12, 16, 18 and 20.
            /// The struct has no constructor, so its values come from whatever fills the record.
            /// </summary>
            public byte Event;            // log event code
            public byte subEvent;         // sub event code
            public UInt16 tnaKey;          // T&A key value. If T&A is not used, this value is zero.
            public int eventTime;        // date and time when event occurred
            public UInt32 userID;          // whose log is generated
            public UInt32 deviceID;        // ON WHICH device the event was occurred
            public UInt16 imageSlot;       // identifier in image buffer
            public UInt16 reserved1;
            public int reserved2;        // reserved data
        }

        /// <summary>
        /// These values are stored in BSRelayConfig.xevent as ints.
        /// </summary>
        public enum RelayEvent
        {
            //------------------------------------------------------------
            // Relay event
            // NOTE:
            //     These event is used to activate relay action when relay event occurs.        
            //------------------------------------------------------------
            BS_RELAY_EVENT_ALL  = 1800,    // all relay event         
            BS_RELAY_EVENT_TNA  = 1801,    // tna event
            BS_RELAY_EVENT_NONE = 1802     // relay does not activated
        }
    }
}
