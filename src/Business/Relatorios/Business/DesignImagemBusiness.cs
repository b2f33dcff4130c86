namespace QuabeLor.Business.Relatorios.Business
{
    public class DesignImagemBusiness : DesignImagemBusinessBase
    {
        public DesignImagemBusiness(QuabeLor.Business.Relatorios.Desenhos.DesignImagem p) : base(p)
        {
        }

        /// <summary>
        /// The wrapped image; null when the wrapped object is not a DesignImagem.
        /// </summary>
        public QuabeLor.Business.Relatorios.Desenhos.DesignImagem Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Desenhos.DesignImagem; }
        }
    }
}
