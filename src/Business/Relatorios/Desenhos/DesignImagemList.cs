using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Relatorios.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    public class DesignImagemList : QuabeLor.Data.Sige3.rptDesignImagemList<DesignImagem>, IDesignImagemList
    {
        [System.NonSerialized]
        private DesignImagemListBusiness _business;

        /// <summary>
        /// Uses the application-wide database.
        /// </summary>
        public DesignImagemList() : this(Sige3AppBase.Database) { }

        public DesignImagemList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        protected override DesignImagem CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new DesignImagem(database);
        }
        /// <summary>
        /// Cria clone de DesignImagemList
        /// </summary>
        /// <returns>retorna DesignImagemList</returns>
        public DesignImagemList Clone()
        {
            return (DesignImagemList)this.MemberwiseClone();
        }
        /// <summary>
        /// Procura na lista por DesignImagem específico pelo ID
        /// </summary>
        /// <param name="item">DesignImagem a ser encontrado</param>
        /// <returns>retorna true caso tenha encontrado</returns>
        public bool Contains(DesignImagem item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Carrega lista de DesignImagem
        /// </summary>
        public void SelectAll()
        {
            // Hides the base SelectAll while still calling it.
            base.SelectAll();
        }

        /// <summary>
        /// Procura na lista por DesignImagem específico pelo ID
        /// </summary>
        /// <returns>retorna posição do DesignImagem na Lista</returns>
        public int IndexOf(DesignImagem item)
        {
            if (item == null)
                return -1;
            // Uses the base class ID search, unlike the other lists, which define their own.
            return base.IndexOfID(item.ID);
        }

        /// <summary>
        /// Carrega todas as imagens referenciadas pela lista de desenhos
        /// </summary>
        /// <param name="idl"></param>
        public void SelectByDesenhoList(IDesenhoList idl)
        {
            // An IDesenhoList that is not a DesenhoList makes the cast yield null.
            DesenhoList desenhoList = idl as DesenhoList;
            // An empty drawing list leaves this list as it was and does not clear it.
            if (desenhoList.Count == 0)
                return;

            // Loads every image and then keeps only those referenced by an Imagem drawing. Walking
            // backwards keeps the remaining indexes valid after RemoveAt.
            this.SelectAll();
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (desenhoList.IndexOfIDTipo(this[i].ID, DesenhoTipos.Imagem) == -1)
                    this.RemoveAt(i);
            }
        }

        #region DesignImagemListBusiness Implementation
        public DesignImagemListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new DesignImagemListBusiness(this);
            return _business;
        }
        #endregion
    }
}
