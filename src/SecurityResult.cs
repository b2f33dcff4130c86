namespace QuabeLor
{
    /// <summary>
    /// Answer of a permission check: allowed, refused (with the reason), or the operation is
    /// disabled.
    /// </summary>
    public class SecurityResult
    {
        private SecurityResult(bool ok, bool disabled, string message)
        {
            Ok = ok;
            Disabled = disabled;
            Message = message;
        }

        public bool Ok { get; private set; }

        public bool NotOk
        {
            get { return !Ok; }
        }

        /// <summary>
        /// The operation is available (allowed or refused, but not disabled).
        /// </summary>
        public bool Enable
        {
            get { return !Disabled; }
        }

        public bool Disabled { get; private set; }

        public string Message { get; private set; }

        public static SecurityResult NewOk()
        {
            return new SecurityResult(true, false, "");
        }

        public static SecurityResult Error(string message)
        {
            return new SecurityResult(false, false, message);
        }

        public static SecurityResult ErrorDisable(string message)
        {
            return new SecurityResult(false, true, message);
        }
    }
}
