namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Common base of the business objects that the report designer works through: each one wraps
    /// one report entity or list, kept in _parent.
    /// </summary>
    public abstract class ReportBusinessBase
    {
        protected object _parent;

        protected ReportBusinessBase(object parent)
        {
            _parent = parent;
        }
    }
}
