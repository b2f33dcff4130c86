/*
 * A price tier (escalão) entry for a scheduled product: it links an EncomendaScheduleProduto to an
 * EscalaoProduto and carries a Preco. Both links load lazily by their reference IDs and are
 * cached. Overriding the ref setters clears the cache, so the next read reloads from the database.
 * The object setters only write the ID, which goes through those overrides. CanUpdate rejects a
 * missing tier and a tier that is already configured for the same scheduled product.
 */
using System;
using QuabeLor;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaScheduleEscalao : QuabeLor.Data.Sige3.tblEncomendaScheduleEscalao
    {
        /// <summary>
        /// Cache for the lazy lookup and cleared whenever refEncomendaScheduleProduto changes.
        /// </summary>
        private EncomendaScheduleProduto _EncomendaScheduleProduto;
        private QuabeLor.Sige3.Escaloes.EscalaoProduto _Escalao;

        public enum Errors
        {
            none = 0,
            EscalaoNull = 1,
            EscalaoRepetido = 2
        }

        public Errors Error;

        public EncomendaScheduleEscalao(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = default(QuabeLor.Data.Deleteds);
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public EncomendaScheduleEscalao()
            : this(Sige3AppBase.Database)
        {
        }

        public EncomendaScheduleProduto EncomendaScheduleProduto
        {
            get
            {
                // Loaded on first read. If GetByID finds nothing, the null result is not cached,
                // so every later read queries again.
                if (_EncomendaScheduleProduto == null) _EncomendaScheduleProduto = QuabeLor.Sige3.Encomendas.EncomendaScheduleProduto.GetByID(Database, refEncomendaScheduleProduto);
                return _EncomendaScheduleProduto;
            }
            set
            {
                // Only the ID is stored. The object passed in is not cached, and the next get
                // reloads it by ID.
                if (value == null) refEncomendaScheduleProduto = 0;
                else refEncomendaScheduleProduto = value.ID;
            }
        }

        public String EncomendaScheduleProdutoNome { get { return (this.EncomendaScheduleProduto == null) ? "" : this.EncomendaScheduleProduto.ProdutoNome; } }

        public override long refEncomendaScheduleProduto
        {
            get
            {
                return base.refEncomendaScheduleProduto;
            }
            set
            {
                base.refEncomendaScheduleProduto = value;
                _EncomendaScheduleProduto = null;
            }
        }

        public QuabeLor.Sige3.Escaloes.EscalaoProduto Escalao
        {
            get
            {
                if (_Escalao == null) _Escalao = QuabeLor.Sige3.Escaloes.EscalaoProduto.GetByID(Database, refEscalao);
                return _Escalao;
            }
            set
            {
                if (value == null) refEscalao = 0;
                else refEscalao = value.EscalaoID;
            }
        }

        public String EscalaoNome { get { return (Escalao == null) ? "" : Escalao.Nome; } }

        /// <summary>
        /// Empty when the tier cannot be loaded, even if Preco holds a value.
        /// </summary>
        public String PrecoAsStr { get { return (Escalao == null) ? "" : MioConv.MoneyToStr(Preco); } }

        public override long refEscalao
        {
            get
            {
                return base.refEscalao;
            }
            set
            {
                base.refEscalao = value;
                _Escalao = null;
            }
        }

        public EncomendaScheduleEscalao Clone()
        {
            return (EncomendaScheduleEscalao)MemberwiseClone();
        }

        public Boolean Equals(EncomendaScheduleEscalao exemplo)
        {
            if (exemplo == null) return false;
            return exemplo.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.EscalaoNull:
                    return Strings.MioResources.ENecessarioEscolherUmEscalao;
                case Errors.EscalaoRepetido:
                    return Strings.MioResources.EsteEscalaoJaEncontraConfigurado;
            }
            return "";
        }

        public override Boolean NoError
        {
            get { return Error == Errors.none; }
        }

        public override Boolean CanUpdate()
        {
            Error = Errors.none;
            if (NoError && refEscalao == 0) Error = Errors.EscalaoNull;
            // Runs only when a tier is set. It queries the database for sibling rows, so the order
            // of the two checks keeps that query from running for a missing tier.
            if (NoError && ExisteEscalao()) Error = Errors.EscalaoRepetido;
            return NoError;
        }

        private Boolean ExisteEscalao()
        {
            // Reads every row of the same scheduled product through a new list on
            // Sige3AppBase.Database, not through this record's Database.
            EncomendaScheduleEscalao_List l = new EncomendaScheduleEscalao_List();
            l.SelectRowByScheduleProduto(refEncomendaScheduleProduto);
            for (int i = 0; i < l.Count; i++)
            {
                // Skipping the row with the same ID lets an existing record be saved again without
                // clashing with itself.
                if (l[i].refEscalao == refEscalao && l[i].ID != ID) return true;
            }
            return false;
        }

        public override Boolean CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public static EncomendaScheduleEscalao GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            EncomendaScheduleEscalao e = new EncomendaScheduleEscalao(db);
            if (!e.Select(ID)) return null;
            return e;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            // Created with the default database rather than this record's Database.
            return new EncomendaScheduleEscalao_List();
        }

        public override string DisplayName
        {
            get
            {
                // This entity has no display name.
                return "";
            }
        }
    }
}
