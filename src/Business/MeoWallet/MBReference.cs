namespace Business.MeoWallet
{
    /// <summary>
    /// A Multibanco entity and reference.
    /// </summary>
    public class MBReference
    {
        public string Entity { get; set; }

        public string Ref { get; set; }
    }
}
