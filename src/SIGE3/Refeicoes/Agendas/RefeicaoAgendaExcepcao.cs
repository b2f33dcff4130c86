/*
 * Represents one exception row of a meal agenda that links a tier (escalão) to a meal rule, on top
 * of the generated table class. The Escalao and RefeicaoRegra properties load their objects from
 * the database on first read and cache them. The overridden reference setters drop those caches,
 * so a changed ID is reloaded on the next read. CanUpdate fills Error, and callers then read it
 * back through NoError and ErrorMsg, so validation must run before the message is asked for.
 * Duplicate detection queries other exceptions for the same agenda and tier.
 */
using System.Linq;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using System.Data;
using QuabeLor.Types.Enums;
using QuabeLor.Strings;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Sige3.Escaloes;

namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    public class RefeicaoAgendaExcepcao : tblRefeicaoAgendaExcepcao, ItblRefeicaoAgendaExcepcao
    {
        /// <summary>
        /// Cached objects for refRefeicaoRegra and refEscalao; the overridden setters below clear
        /// them.
        /// </summary>
        RefeicaoRegra _RefeicaoRegra;
        dbEscalao _Escalao;

        public enum Errors
        {
            none,
            Repeticao,
            EscalaoNull,
            RegraNull,
        }

        public RefeicaoAgendaExcepcao.Errors Error;

        /// <summary>
        /// New records start as not deleted, stamped with the current time, and with zero user and
        /// PC, so these fields are set before saving.
        /// </summary>
        public RefeicaoAgendaExcepcao(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }


        public RefeicaoRegra RefeicaoRegra
        {
            get
            {
                // When GetByID finds no row it returns null, so the cache stays empty and each
                // later read queries the database again.
                if (_RefeicaoRegra == null)
                    _RefeicaoRegra = RefeicaoRegra.GetByID(Database, refRefeicaoRegra);
                return _RefeicaoRegra;
            }
            set
            {
                // Writes go through the overridden refRefeicaoRegra setter, which also clears the
                // cache; assigning null stores 0, which CanUpdate rejects as RegraNull.
                if (value == null) refRefeicaoRegra = 0;
                else refRefeicaoRegra = value.ID;
            }
        }

        public string NomeRefeicaoRegra
        {
            get
            {
                return RefeicaoRegra != null ? RefeicaoRegra.Nome : "";
            }
        }

        public override long refRefeicaoRegra
        {
            get { return base.refRefeicaoRegra; }
            set
            {
                base.refRefeicaoRegra = value;
                // Without this reset, the getter would keep returning the rule loaded for the
                // previous ID.
                _RefeicaoRegra = null;
            }
        }

        public dbEscalao Escalao
        {
            get
            {
                if (_Escalao == null)
                    _Escalao = dbEscalao.GetByID(Database, refEscalao);
                return _Escalao;
            }
            set
            {
                if (value == null) refEscalao = 0;
                else refEscalao = value.ID;
            }
        }

        public string NomeEscalao
        {
            get
            {
                return Escalao != null ? Escalao.Nome : "";
            }
        }

        public override long refEscalao
        {
            get { return base.refEscalao; }
            set
            {
                base.refEscalao = value;
                // As with the rule, clearing the cache forces Escalao to load the new tier on its
                // next read.
                _Escalao = null;
            }
        }

        public RefeicaoAgendaExcepcao Clone()
        {
            // Shallow copy: the clone shares the cached rule and tier objects with this instance
            // until one of its IDs is changed.
            return (RefeicaoAgendaExcepcao)MemberwiseClone();
        }

        public bool Equals(RefeicaoAgendaExcepcao exemplo)
        {
            // Identity is the database ID only; no other field is compared.
            return (exemplo == null) ? false : exemplo.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(RefeicaoAgendaExcepcao.Errors error)
        {
            switch (error)
            {
                case Errors.Repeticao:
                    return MioResources.JaExisteRefeitorioParaAgendaEscolhida;
                case Errors.EscalaoNull:
                    return MioResources.EscolhaEscalao;
                case Errors.RegraNull:
                    return MioResources.EscolhaRegra;

                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == RefeicaoAgendaExcepcao.Errors.none; }
        }

        /// <summary>
        /// Checks run in order and each is skipped once an error is set, so only the first failure
        /// is reported. For example, with both references at 0 the result is EscalaoNull. The
        /// database query for repeats runs only when both references are positive.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = RefeicaoAgendaExcepcao.Errors.none;

            if (NoError && !(refEscalao > 0)) Error = Errors.EscalaoNull;
            if (NoError && !(refRefeicaoRegra > 0)) Error = Errors.RegraNull;
            if (NoError && ExisteRepetido()) Error = Errors.Repeticao;

            return NoError;
        }

        /// <summary>
        /// A repeat is reported when the query for this agenda and tier returns exactly one row
        /// whose ID differs from this one. An empty result means no conflict, and a row with this
        /// ID is the record itself being saved again.
        /// </summary>
        private bool ExisteRepetido()
        {
            RefeicaoAgendaExcepcaoList list = new RefeicaoAgendaExcepcaoList(Sige3AppBase.Database);
            list.SelectByAgendaEslacaoID(refRefeicaoAgenda, refEscalao);
            if (list.Count == 0) return false;
            else if(list.Count > 1) return false;
            else if (list[0].ID != ID) return true;

            return false;
        }

        public override bool CanDelete()
        {
            Error = RefeicaoAgendaExcepcao.Errors.none;

            return NoError;
        }

        public static RefeicaoAgendaExcepcao GetByID(Sige3Database db, long ID)
        {
            RefeicaoAgendaExcepcao item = new RefeicaoAgendaExcepcao(db);
            if (!item.Select(ID)) return null;
            return item;
        }

        /// <summary>
        /// Looks the rule up in an already loaded list instead of querying the database as the
        /// RefeicaoRegra property does.
        /// </summary>
        internal RefeicaoRegra GetRegra(RefeicaoRegraList regras)
        {
            return regras.GetByID(refRefeicaoRegra);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RefeicaoAgendaExcepcaoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

    }
}
