namespace QuabeLor.Business.Biometria.enums
{
    /// <summary>
    /// The EVENT values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum EVENT
    {
        EVENT_ENROLL_SUCCESS = 0,
        EVENT_ENROLL_FAIL = 1,
        EVENT_ENROLL_CANCELED = 2,
        EVENT_VERIFY_BAD_FINGER = 3,
        EVENT_VERIFY_SUCCESS = 4,
        EVENT_VERIFY_FAIL = 5,
        EVENT_VERIFY_CANCELED = 6,
        EVENT_VERIFY_NO_FINGER = 7,
        EVENT_IDENTIFY_BAD_FINGER = 8,
        EVENT_IDENTIFY_SUCCESS = 9,
        EVENT_IDENTIFY_FAIL = 10,
        EVENT_IDENTIFY_CANCELED = 11,
        EVENT_DELETE_BAD_FINGER = 12,
        EVENT_DELETE_SUCCESS = 13,
        EVENT_DELETE_FAIL = 14,
        EVENT_DELETE_ALL_SUCCESS = 15,
        EVENT_VERIFY_DURESS = 16,
        EVENT_IDENTIFY_DURESS = 17,
        EVENT_SYS_STARTED = 18,
        EVENT_IDENTIFY_NOT_GRANTED = 19,
        EVENT_VERIFY_NOT_GRANTED = 20,
        EVENT_EXPIRED_USER = 21,
        EVENT_NOT_GRANTED = 22,
        EVENT_TIME_SET = 23,
        EVENT_IDENTIFY_EXPIRED = 24
    }
}
