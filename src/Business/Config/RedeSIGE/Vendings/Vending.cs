/*
 * Vending machine entity with typed wrappers and cached related objects. Tipo and TipoConta
 * convert the stored ints to enums, and the AsInt properties expose the raw values. Serie, Produto
 * and Produtos load their related records on first read and keep them; assigning
 * refTipoDocumentoSerie or refProduto drops the cached object, so the next read reloads it.
 * CanUpdate requires a name, an IP, a document series and a product, stopping at the first missing
 * one, and ErrorMsg turns the code into a resource string.
 */
using MioType = QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Produtos;
using MioGUI = QuabeLor.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Tipos;


namespace QuabeLor.Business.Config.RedeSIGE.Vendings
{
    public class Vending : tblVending, ItblVending
    {
        public enum Errors
        {
            none, NomeNull, IPNull, SerieNull, TipoNull, ProdutoNull
        }
        public Errors Error;

        /// <summary>
        /// A new machine starts with an empty name and IP and zero references, so CanUpdate fails
        /// with NomeNull until these are filled. Tipo starts as VendingTipos.Normal.
        /// </summary>
        public Vending(Sige3Database db)
            : base(db)
        {
            //Initializer --only when object is created first time. Not on select.
            deleted = (Deleteds)0;
            UPD = MioType.MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            IP = "";
            Tipo = VendingTipos.Normal;
            refTipoDocumentoSerie = 0;
            refProduto = 0;
        }

        /// <summary>
        /// Hides the base int Tipo. The enum cast does not check that the stored int is a defined
        /// VendingTipos value.
        /// </summary>
        public VendingTipos Tipo
        {
            get { return (VendingTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public ContaTipos TipoConta
        {
            get { return (ContaTipos)base.TipoConta; }
            set { base.TipoConta = (int)value; }
        }

        public int TipoContaAsInt
        {
            get { return base.TipoConta; }
            set { base.TipoConta = value; }
        }

        /// <summary>
        /// Hides the base ID so that reads and writes go to VendingID. Code that holds the object
        /// as the base type still sees the base ID.
        /// </summary>
        public new long ID
        {
            get { return VendingID; }
            set { VendingID = value; }
        }

        Documentos.Tipos.TipoDocumentoSerie _serie;

        public Documentos.Tipos.TipoDocumentoSerie Serie
        {
            get { return GetSerie(); }
            set { SetSerie(value); }
        }

        /// <summary>
        /// Lazy load: a null cache triggers a lookup by refTipoDocumentoSerie. If the lookup
        /// returns null, nothing is cached, so the next read queries again.
        /// </summary>
        private Documentos.Tipos.TipoDocumentoSerie GetSerie()
        {
            if (_serie != null)
                return _serie;
            _serie = Documentos.Tipos.TipoDocumentoSerie.GetByID2(refTipoDocumentoSerie);
            return _serie;
        }

        /// <summary>
        /// Stores only the ID. The refTipoDocumentoSerie setter then clears the cache, so the next
        /// read fetches the series by ID instead of reusing the object passed in. Null maps to 0,
        /// which CanUpdate rejects with SerieNull.
        /// </summary>
        private void SetSerie(Documentos.Tipos.TipoDocumentoSerie value)
        {
            if (value == null)
                this.refTipoDocumentoSerie = 0;
            else
                this.refTipoDocumentoSerie = value.TipoDocumentoSerieID;
        }

        /// <summary>
        /// Overridden so that _serie is invalidated whenever the reference changes, keeping Serie
        /// consistent with the stored ID.
        /// </summary>
        public override long refTipoDocumentoSerie
        {
            get
            {
                return base.refTipoDocumentoSerie;
            }
            set
            {
                base.refTipoDocumentoSerie = value;
                _serie = null;
            }
        }

        /// <summary>
        /// Produto que e' retirado do stock
        /// </summary>
        Produto _produto;

        public Produto Produto
        {
            get { return GetProduto(); }
            set { SetProduto(value); }
        }

        /// <summary>
        /// Same lazy pattern as GetSerie, but Produto.GetByID is called with refProduto alone,
        /// without this entity's database.
        /// </summary>
        private Produto GetProduto()
        {
            if (_produto != null)
                return _produto;
            _produto = Produto.GetByID(refProduto);
            return _produto;
        }

        /// <summary>
        /// Keeps only the ID and lets the refProduto setter clear _produto. Null maps to 0, which
        /// CanUpdate rejects.
        /// </summary>
        private void SetProduto(Produto value)
        {
            if (value == null)
                refProduto = 0;
            else
                refProduto = value.ProdutoID;
        }

        /// <summary>
        /// Overridden so that _produto is invalidated whenever the reference changes.
        /// </summary>
        public override long refProduto
        {
            get
            {
                return base.refProduto;
            }
            set
            {
                base.refProduto = value;
                _produto = null;
            }
        }

        VendingProdutoList _produtos;

        public VendingProdutoList Produtos
        {
            get { return GetProdutos(); }
        }

        /// <summary>
        /// Loaded once through SelectByVending on this machine and never cleared here, so later
        /// database changes are not seen by this instance.
        /// </summary>
        private VendingProdutoList GetProdutos()
        {
            if (_produtos != null)
                return _produtos;
            _produtos = new VendingProdutoList(Database);
            _produtos.SelectByVending(this);
            return _produtos;
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached _serie, _produto and _produtos objects with
        /// the original.
        /// </summary>
        public Vending Clone()
        {
            return (Vending)MemberwiseClone();
        }

        public bool Equals(Vending Vending)
        {
            if (Vending == null)
                return false;
            else
                return Vending.VendingID == VendingID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.IPNull:
                    return MioResources.Tem_de_introduzir_um_IP_válido;
                case Errors.SerieNull:
                    return MioResources.Tem_de_escolher_a_série_de_documento;
                case Errors.TipoNull:
                    return MioResources.Tem_de_escolher_um_tipo;                
                case Errors.ProdutoNull:
                    return MioResources.Tem_de_escolher_um_produto;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Checks run in order and each is guarded by NoError, so only the first failure is
        /// recorded. Example: a name with an empty IP and no product ends with IPNull, not
        /// ProdutoNull.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && Nome.Length == 0)
                Error = Errors.NomeNull;
            if (NoError && IP.Length == 0)
                Error = Errors.IPNull;
            if (NoError && refTipoDocumentoSerie == 0)
                Error = Errors.SerieNull;
            if (NoError && refProduto == 0)
                Error = Errors.ProdutoNull;

            return NoError;
        }

        /// <summary>
        /// There is no delete rule: Error is reset and the check passes.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Returns null when no row has that ID.
        /// </summary>
        public static Vending GetByID(Sige3Database db, long ID)
        {
            Vending v = new Vending(db);
            if (v.Select(ID))
                return v;
            return null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new VendingList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
        
    }
}
