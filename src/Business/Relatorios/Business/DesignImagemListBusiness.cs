namespace QuabeLor.Business.Relatorios.Business
{
    public class DesignImagemListBusiness : DesignImagemListBusinessBase
    {
        public DesignImagemListBusiness(QuabeLor.Business.Relatorios.Desenhos.DesignImagemList parent) : base(parent)
        {
        }

        /// <summary>
        /// The wrapped list; the cast throws when it is not a DesignImagemList.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.DesignImagemList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Desenhos.DesignImagemList)base._parent; }
        }
    }
}
