/*
 * Wraps a program row and links it to the Produto sold for it. ChuveiroControlador and
 * ChuveiroList read programas[0].Produto for price and purchase. The product is loaded from
 * refProduto on first access and cached. Validation never fails, and the display name is always
 * empty.
 */
using QuabeLor.Business.Produtos;


namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroPrograma : QuabeLor.Data.Sige3.tblChuveiroPrograma
    {
        public enum Errors
        {
            none
        }
        public Errors Error;


        //objectos relacionados
        private Produto _Produto;


        //construtor
        public ChuveiroPrograma(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // New-row defaults: not deleted, current time, zero USR and PC.
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0; PC = 0;
        }


        //mètodos
        public Produto Produto
        {
            get
            {
                if (_Produto != null)
                {
                    return _Produto;
                }
                else
                {
                    // A null result isn't kept, so a missing product is looked up again on each
                    // read. Once found, the product isn't reloaded if refProduto changes.
                    _Produto = Produto.GetByID(refProduto);
                    return _Produto;
                }
            }
        }
            


        /// <summary>
        /// Shallow copy: the cached Produto is shared with the original.
        /// </summary>
        public ChuveiroPrograma Clone()
        {
            return (ChuveiroPrograma)this.MemberwiseClone();
        }
        /// <summary>
        /// ID-only comparison; null gives false.
        /// </summary>
        public bool Equals(ChuveiroPrograma ChuveiroPrograma)
        {
            if (ChuveiroPrograma == null)
                return false;
            else
                return ChuveiroPrograma.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        /// <summary>
        /// A null db uses the application-wide database. Returns null when no row matches.
        /// </summary>
        public static ChuveiroPrograma Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            if (db == null)
                db = QuabeLor.Sige3.Business.Sige3AppBase.Database;

            ChuveiroPrograma ChuveiroPrograma = new ChuveiroPrograma(db);
            if (!ChuveiroPrograma.Select(ID))
                return null;
            else
                return ChuveiroPrograma;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new ChuveiroProgramaList(this.Database);
        }

        // propriedades virtuais e calculated
        public override string DisplayName
        {
            get
            {
                return "";
            }

        }
    }
}
