/*
 * Links a product to a bus period, as a record holding refProduto and refBusPeriodo. Each related
 * object is loaded on first read and cached, and the cache is dropped whenever its id changes.
 * CanUpdate records the outcome in Error, NoError reports it, and ErrorMsg turns it into a
 * resource text. The only rule checked is that one product may not have the same period twice.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Utilizadores.Data;
using QuabeLor.Sige3.Autocarros;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Autocarros
{
    public class BusPeriodoPasse : tblBusPeriodoPasse, ItblBusPeriodoPasse
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public BusPeriodoPasse(Sige3Database db) : base(db)
        {
            // New records start not deleted, stamped with the current time, with USR and PC at 0.
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        private Utilizador _ut;
        /// <summary>
        /// Created on the first GetBusiness call, then reused for this object's lifetime.
        /// </summary>
        private BusPeriodoPasseBusiness _business;



        #region enum Error
        public enum Errors
        {
            none,
            Repetido
           
        }

        /// <summary>
        /// Outcome of the last CanUpdate or CanDelete call; none means the record passed.
        /// </summary>
        public Errors Error;
        #endregion

        
      

        #region Public Properties
        /// <summary>
        /// intrevencao do utilizador
        /// </summary>
        public Utilizador Utilizador
        {
            get
            {
                return _ut;
            }

            set
            {
                _ut = value;
            }
        }

        public BusPeriodoPasseBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new BusPeriodoPasseBusiness(this);
            return _business;
        }

        private Produto _Produto;

        public Produto Produto
        {
            get
            {
                // Loaded on first read from refProduto. If GetByID returns null, the field stays
                // null and the next read queries again.
                if (_Produto == null)
                    _Produto = Produto.GetByID(Database, refProduto);
                return _Produto;
            }
            set
            {
                // Only the id is stored; null becomes 0. The refProduto override clears the cache,
                // so a later read reloads from the database rather than returning the instance
                // assigned here.
                if (value == null)
                    refProduto = 0;
                else
                    refProduto = value.ID;
            }
        }

        public string ProdutoNome
        {
            get { return Produto != null ? Produto.Descricao : ""; }
        }

        public override long refProduto
        {
            get
            {
                return base.refProduto;
            }
            set
            {
                base.refProduto = value;
                // Without this reset, the getter would keep returning the product of the previous
                // id.
                this._Produto = null;
            }
        }

        private BusPeriodo _BusPeriodo;

        public BusPeriodo BusPeriodo
        {
            get
            {
                if (_BusPeriodo == null)
                    _BusPeriodo = BusPeriodo.GetByID(Database, refBusPeriodo);
                return _BusPeriodo;
            }
            set
            {
                if (value == null)
                    refBusPeriodo = 0;
                else
                    refBusPeriodo = value.ID;
            }
        }

        public string BusPeriodoNome
        {
            get { return BusPeriodo != null ? BusPeriodo.Nome : ""; }
        }

        public override long refBusPeriodo
        {
            get
            {
                return base.refBusPeriodo;
            }
            set
            {
                base.refBusPeriodo = value;
                // Same reset as refProduto, keeping BusPeriodo in step with its id.
                this._BusPeriodo = null;
            }
        }
        #endregion

        #region Funcoes Publicas
        /// <summary>
        /// Clona o objeto.
        /// </summary>
        /// <returns>Devolve um clone deste objeto</returns>
        public BusPeriodoPasse Clone()
        {
            // Shallow copy: the clone shares _ut, the cached related objects and any _business,
            // which was built around the original object.
            return (BusPeriodoPasse)this.MemberwiseClone();
        }

        /// <summary>
        /// Compara o objecto com o entrada
        /// </summary>
        /// <param name="item"></param>
        /// <returns>falso ou verdadeiro</returns>
        public bool Equals(BusPeriodoPasse item)
        {
            if (item == null)
                return false;

            // Identity is the ID alone, so two copies of one row compare equal even if other
            // fields differ.
            return (item.ID == this.ID);
        }

        /// <summary>
        /// apresenta a mensagem de erro corrente
        /// </summary>
        /// <returns></returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// apresenta a mensagem de erro respectiva para cada erro
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Repetido:
                    return MioResources.Já_existe_este_periodo;
                default :
                    // Errors.none, and any value without a case, gives an empty message.
                    return "";
            }
           
        }
        #endregion

        #region Verificacoes de erros para transaccoes com a database
        /// <summary>
        /// Em caso de exixtir algum erro durante a validacao dos campos para a criacao, atualiziacao e remocao de um BusPeriodoPasse na base de dados
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Verificacao de todos os campos antes da criacao ou modificacao de um BusPeriodoPasse na base de dados.
        /// </summary>
        public override bool CanUpdate()
        {
            // Reset first so an earlier failure does not stick. Each check runs only while NoError
            // holds, so the first error found is kept.
            Error = Errors.none;
            if (NoError && this.ExistePeriodo())
                Error = Errors.Repetido;

            return NoError;
        }

        private bool ExistePeriodo()
        {
            // Loads every row for the same product and looks for another row with the same period.
            // Example: product 5 has row ID 10 with period 3. Saving row 10 with period 3 passes,
            // but a new row with period 3 gets Repetido.
            BusPeriodoPasseList Lista = new BusPeriodoPasseList(Database);
            Lista.SelectByProdutoID(this.refProduto);
            if (Lista.Count == 0)
                return false;
            for (int i = 0; i < Lista.Count; i++)
            {
                // Skipping this record's own ID lets an existing row be saved again unchanged.
                if (Lista[i].refBusPeriodo == this.refBusPeriodo && Lista[i].ID != this.ID)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Verificacao de todos os campos antes da remocao de um BusPeriodoPasse na base de dados.
        /// </summary>
        public override bool CanDelete()
        {
            // No delete rules exist, so this always succeeds.
            Error = Errors.none;
            return NoError;
        }
        #endregion

        

        public override IDBEntityListBase GetListInstance()
        {
            return new BusPeriodoPasseList(base.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Explicit interface member. The `as` cast turns any ItblProduto that is not a Produto
        /// into null, which sets refProduto to 0.
        /// </summary>
        ItblProduto ItblBusPeriodoPasse.Produto
        {
            get
            {
                return Produto;
            }
            set
            {
                Produto = value as Produto;
            }
        }

        /// <summary>
        /// Same pattern for the period: a non-BusPeriodo value clears refBusPeriodo to 0.
        /// </summary>
        public ItblBusPeriodo Periodo
        {
            get
            {
                return BusPeriodo;
            }
            set
            {
                BusPeriodo = value as BusPeriodo;
            }
        }
    }
}
