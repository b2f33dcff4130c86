/*
 * Represents a bus pass as a sellable product. It adds pass checks and maps its trip count and
 * sale flag onto inherited product fields. Its period links come from two lazily loaded caches,
 * both filled from the application-wide database on first access. The price tier is not stored on
 * the pass; each read looks it up in the product's zone links. CanUpdate sets Error, which NoError
 * and ErrorMsg then read.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Turmas;
using QuabeLor.Sige3.Business;
using System.Data.SqlClient;

namespace QuabeLor.Business.Autocarros
{
    public class BusPasse : Produto, Data.ItblBusPasse
    {
        public enum Errors
        {
            none,
            Quantidade,
            Nome,
            TipoPreco,
            TipoQuantidade
        }

        /// <summary>
        /// Holds the result of the last CanUpdate or CanDelete until the next check runs.
        /// </summary>
        public Errors Error;

        private Utilizador _ut;

        private BusPeriodoPasseList _PassePeriodos;
        private ProdutoPeriodoList _Periodos;

        public Utilizador Utilizador { get { return _ut; } set { _ut = value; } }

        

        /// <summary>
        /// New passes start not deleted, stamped with the current time, with the user and PC fields
        /// at zero.
        /// </summary>
        public BusPasse(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;            
        }

        public BusPeriodoPasseList PassePeriodos
        {
            get
            {
                return GetPassePeriodos();
            }
        }

        /// <summary>
        /// Loads once from the application-wide database, not the one given to the constructor, and
        /// caches the result. Later reads return the same list even when link rows were inserted
        /// since.
        /// </summary>
        private BusPeriodoPasseList GetPassePeriodos()
        {
            if (_PassePeriodos == null) _PassePeriodos = BusPeriodoPasseList.SelectByPasse(Sige3AppBase.Database, this);
            return _PassePeriodos;
        }

        public ProdutoPeriodoList Periodos
        {
            get
            {
                return GetPeriodos();
            }
        }
        private ProdutoPeriodoList GetPeriodos()
        {
            if (_Periodos == null) _Periodos = ProdutoPeriodoList.SelectByProduto(Sige3AppBase.Database, this);
            return _Periodos;
        }

        public void ClearZonas()
        {
        }
        /// <summary>
        /// Drops only the Periodos cache so its next read reloads it; PassePeriodos stays cached.
        /// </summary>
        public void ClearPeriodos()
        {
            _Periodos = null;
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached lists and the Utilizador with this pass.
        /// </summary>
        public new BusPasse Clone()
        {
            return (BusPasse)this.MemberwiseClone();
        }

        public bool Equals(BusPasse item)
        {
            if (item == null) return false;
            return (item.ProdutoID == ProdutoID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Values with no case here, including none and TipoQuantidade, give an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Nome:
                    return Strings.MioResources.Tem_de_preencher_o_nome;
                case Errors.Quantidade:
                    return Strings.MioResources.Tem_de_preencher_a_quantidade;
                case Errors.TipoPreco:
                    return Strings.MioResources.Tem_de_escolher_o_tipo_de_preço;
            }
            return "";
        }
        public override bool NoError
        {
            get { return (Error == BusPasse.Errors.none); }
        }
        /// <summary>
        /// The checks run in order and stop at the first failure, so a pass with no Descricao and
        /// Quantidade 0 reports only Nome. The last check reads refTipoPreco, which queries the
        /// zone links each time.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = BusPasse.Errors.none;
            if (NoError && String.IsNullOrEmpty(Descricao)) Error = BusPasse.Errors.Nome;
            if (NoError && Quantidade <= 0) Error = BusPasse.Errors.Quantidade;
            if (NoError && refTipoPreco == 0) Error = BusPasse.Errors.TipoPreco;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = BusPasse.Errors.none;
            
            return NoError;
        }

        

        /// <summary>
        /// Does nothing for null or when Periodos already holds an entry with this period's ID.
        /// Otherwise it inserts the link row at once, and neither cached list is reset.
        /// </summary>
        public void AddPeriodo(BusPeriodo d)
        {
            if (d == null) return;
            for (int i = 0; i < Periodos.Count; i++)
            {
                if(Periodos[i].ID == d.ID)  return;
            }
            BusPeriodoPasse bpp = new BusPeriodoPasse(Sige3AppBase.Database);
            bpp.refBusPeriodo = d.ID;
            bpp.refProduto = ProdutoID;
            bpp.Insert();
        }

        /// <summary>
        /// Deletes the first link row whose refBusPeriodo matches and stops there; nothing happens
        /// when none matches.
        /// </summary>
        public void RemovePeriodo(BusPeriodo d)
        {
            if (d == null) return;
            for (int i = 0; i < PassePeriodos.Count; i++)
            {
                if (PassePeriodos[i].refBusPeriodo == d.ID)
                {
                    PassePeriodos[i].Delete();
                    return;
                }
            }
        }

        public bool IsInPeriodo(DateTime data)
        {
            return false;
        }

       

        private PrecoProduto GetPreco(Utilizador ut, BusPeriodo periodo, WeekBool week)
        {
            return GetPrecoProduto(ut.GetEscalaoProduto());
        }

        /// <summary>
        /// Reads and writes the inherited PodeVender flag.
        /// </summary>
        public bool Activo
        {
            get => PodeVender;
            set => PodeVender = value;
        }

        /// <summary>
        /// The inherited Viagens field under another name, so both always hold the same value.
        /// </summary>
        public int Quantidade
        {
            get => Viagens;
            set => Viagens = value;
        }

        public bool Ilimitado
        {
            get => throw new Exception(Strings.MioResources.TheMethodOrOperationIsNotImplemented);
            set => throw new Exception(Strings.MioResources.TheMethodOrOperationIsNotImplemented);
        }
        
        
        /// <summary>
        /// The price tier of the pass: the zone group (PrecoEscola, PrecoComparticipado) its first
        /// product-zone link names; 0 while it has none.
        /// </summary>
        public long refTipoPreco {
            get
            {
                // Reads the zone links again on every access and skips links with refGrupoZona 0;
                // the first remaining link wins.
                BusProdutoZona z = BusProdutoZonaList.GetByProduto(this).Find(p => p.refGrupoZona > 0);
                return z == null ? 0 : z.refGrupoZona;
            }
            set => throw new Exception(Strings.MioResources.TheMethodOrOperationIsNotImplemented);
        }

        /// <summary>
        /// Verifica se o atribuitride pode comprar este Passe
        /// </summary>
        /// <param name="ut"></param>
        /// <returns></returns>
        public bool CanSell(Utilizador ut)
        {
            // Asks the product's business object with the current application time and returns the
            // answer's IsOk result.
            return GetBusiness().CanBuyBilhete(ut, Sige3AppBase.Now, 1).IsOk();
            
        }
    }
}
