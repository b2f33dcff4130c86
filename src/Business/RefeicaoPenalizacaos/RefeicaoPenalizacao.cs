/*
 * Models a meal penalty for one user on one day, adding duplicate checks, date truncation, lazy
 * user lookup and a booking status derived from that day's meals. Insert and Update cut Data down
 * to its date, and CanUpdate rejects a second penalty for the same user and day by querying
 * RefeicaoPenalizacaoList. The outcome is kept in Error, which NoError and ErrorMsg read.
 * EstadoMarcacao compares the day's meals with the penalty tier set in the canteen parameters. The
 * list class provides static loaders, and each one fills a new list from the shared application
 * database.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Applications;
using System.Data;
using QuabeLor.Business.RefeicaoPenalizacaos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.RefeicaoPenalizacaos
{
    public partial class RefeicaoPenalizacao: tblRefeicaoPenalizacao
    {
        /// <summary>
        /// The user holder is rebuilt on the shared application database, not on db, so user
        /// lookups always go through Sige3AppBase.Database.
        /// </summary>
        public RefeicaoPenalizacao(Sige3Database db) : base(db)
        {
            _Utilizador = new QuabeLor.Data.Lazy<Utilizador>(new Utilizador(Sige3AppBase.Database));
        }
         
         /// <summary>
         /// Returns null when Select finds no row with this id.
         /// </summary>
         public static RefeicaoPenalizacao GetByID(long id)
         {
             RefeicaoPenalizacao rt= new RefeicaoPenalizacao(Sige3AppBase.Database);
             return rt.Select(id) ? rt : null;
         }


         /// <summary>
         /// Holds the outcome of the last CanUpdate or CanDelete; it starts as none, so NoError is
         /// true before any check.
         /// </summary>
         private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Only JaExistePenalizacao maps to a resource text; none and any other value give an empty
        /// string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none:

                    break;
                case Errors.JaExistePenalizacao:
                    return MioResources.JaExistePenalizacaoParaUtilizadorData;
                default:
                    break;
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }


         public override bool CanUpdate()
         {
             // Needs Utilizador set, because the list query reads its UtilizadorID. Only the first
             // row found is compared: saving record 7 when record 7 already holds that user and
             // day passes, while a new record with ID 0 fails.
             RefeicaoPenalizacaoList RPL = RefeicaoPenalizacaoList.GetByUtilizadorData(Utilizador, Data.Date);

             if (RPL.Count > 0 && RPL[0].ID != ID)
                 Error = Errors.JaExistePenalizacao;
             else Error = Errors.none;
           
             return NoError;
         }

       

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RefeicaoPenalizacaoList(Database);
        }

        public override string DisplayName
        {
            get{return "";}
        }

        private QuabeLor.Data.Lazy<Utilizador> _Utilizador = new QuabeLor.Data.Lazy<Utilizador>(new Utilizador(Sige3AppBase.Database));
        public Utilizador Utilizador
        {
            // Resolves the user lazily from refUtilizador, and the setter copies the holder's ID
            // back so the reference and the object stay in step.
            get { return _Utilizador.GetValue(refUtilizador); }
            set {_Utilizador.SetValue(value); refUtilizador = _Utilizador.ID; }
        }

        public string Nome
        {
            get { return Utilizador == null ? "" : Utilizador.Nome; }
        }

        public bool BlockUser{ get; set;}

        public override long Insert()
        {
            // Dropping the time lets CanUpdate and the by-date lookups match records of the same
            // day whatever their time of day.
            Data = Data.Date;
            return base.Insert();
        }

        public override bool Update()
        {
            Data = Data.Date;
            return base.Update();
        }

        public enum Errors
        {
            none,
            JaExistePenalizacao
        }

        public string ProcessoAsStr
        {
            // Unlike Nome, this does not check for a missing user.
            get { return this.Utilizador.ProcessoAsString; }
        }

        public string EstadoImport { get; set; }

        private RefeicaoList RML
        {
            // Queries the database again on every read, so EstadoMarcacao runs this query up to
            // three times.
            get { return RefeicaoList.GetByUtilizadorData(Utilizador,Data); }
            set{RML = value;}
        }

        public string EstadoMarcacao
        {
            get
            {
                // The checks run in order: penalty tier not configured, no meals that day, booked,
                // consumed, otherwise annulled.
                if (MioApplication.SIGE.Refeitorio.Params.EscalaoPenalizacao == null)
                    return MioResources.EscalaoPenalizacaoNaoDefinido;

                if (RML == null || RML.Count<1)
                    return MioResources.SemRefeicaoMarcada;

                // found becomes true if any meal of the day is in the penalty tier.
                bool found = false;
                foreach (Refeicao r in RML)
                {
                    if (r.refEscalao == MioApplication.SIGE.Refeitorio.Params.EscalaoPenalizacao.EscalaoID)
                    {
                        found = true;
                    }
                }

                // The booked and consumed totals count all of the day's meals, not only those in
                // the penalty tier. With a matching meal and a booked total of 0 but a consumed
                // total of 1, the result is the consumed text.
                if (found && RML.GetTotalMarcadas() > 0)
                    return MioResources.RefeicaoMarcada;
                if (found && RML.GetTotalConsumidas()>0)
                    return MioResources.Refeicao_consumida;

                return MioResources.RefeicaoAnulada;
            }
        }
    }

    public partial class RefeicaoPenalizacaoList : tblRefeicaoPenalizacaoList<RefeicaoPenalizacao>
    {
        public RefeicaoPenalizacaoList(Sige3Database db) : base(db)
        {
        }

        protected override RefeicaoPenalizacao CreateItem(Sige3Database database)
        {
            return new RefeicaoPenalizacao(database);
        }

        public static RefeicaoPenalizacaoList GetAll()
        {
            RefeicaoPenalizacaoList list = new RefeicaoPenalizacaoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Passes data with its time of day, whereas ExistsByUtilizadorData strips it to the date
        /// first.
        /// </summary>
        public static RefeicaoPenalizacaoList GetByUtilizadorData( Utilizador utilizador  ,DateTime data)
        {
            RefeicaoPenalizacaoList list = new RefeicaoPenalizacaoList(Sige3AppBase.Database);
            list.SelectByrefUtilizadorData(utilizador.UtilizadorID, data);
            return list;
        }

        public static bool ExistsByUtilizadorData(Utilizador utilizador, DateTime data)
        {
            RefeicaoPenalizacaoList list = new RefeicaoPenalizacaoList(Sige3AppBase.Database);
            list.SelectByrefUtilizadorData(utilizador.UtilizadorID,data.Date );
            return list.Count > 0;
        }

        public static RefeicaoPenalizacaoList GetByUtilizador(Utilizador ut)
        {
           RefeicaoPenalizacaoList lst = new RefeicaoPenalizacaoList(Sige3AppBase.Database);
           lst.SelectByrefUtilizador(ut.ID);
           return lst;
        }
    }
}
