/*
 * Holds the database version as a public static field, so any code can reassign it.
 */
using System;


namespace QuabeLor
{
    namespace BusinessLayer
    {
        public static class Version
        {
            public static string DBversion = "0.01";
        }
    }
}
