using System;

namespace QuabeLor.Business.Biometria.Terminais
{
    /// <summary>
    /// One-time start of the BioStar 1 library (BS_SDK) shared by every Bioentry and Biostation.
    /// </summary>
    public static class SDK
    {
        private static readonly object _lock = new object();
        private static bool _inicialized;

        public static bool Inicialized
        {
            get { return _inicialized; }
        }

        /// <summary>
        /// Calls BS_InitSDK until it succeeds once. When the native library is not installed the SDK
        /// stays not initialized.
        /// </summary>
        public static void Init()
        {
            lock (_lock)
            {
                if (_inicialized)
                    return;
                try
                {
                    _inicialized = BSFunction.BS_InitSDK() == BioError.BS_RET_CODE.BS_SUCCESS;
                }
                catch (DllNotFoundException)
                {
                    _inicialized = false;
                }
                catch (EntryPointNotFoundException)
                {
                    _inicialized = false;
                }
            }
        }
    }
}
