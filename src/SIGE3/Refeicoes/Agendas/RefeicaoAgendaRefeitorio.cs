/*
 * Row linking a RefeicaoAgenda (refRefeicaoAgenda) to a Refeitorio (refRefeitorio), with the
 * linked Refeitorio cached in a field that any change of refRefeitorio drops. Before saving,
 * CanUpdate sets Error to RefeitorioNull or Repetido, and ErrorMsg turns Error into a resource
 * string. The duplicate test queries stored rows with the same agenda and refeitorio.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;

namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    public class RefeicaoAgendaRefeitorio : tblRefeicaoAgendaRefeitorio, ItblRefeicaoAgendaRefeitorio
    {
        Refeitorio _Refeitorio;

        public new enum Errors
        {
            none, Repetido, RefeitorioNull
        }
        public Errors Error;

        public RefeicaoAgendaRefeitorio(Sige3Database db)
            : base(db)
        {
            // New rows start as not deleted, stamped with the current MioTime, and with USR and PC
            // set to 0.
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = (0);
            PC = (0);
        }

        public void FillRefeitorio(RefeitorioList refeitorios)
        {
            _Refeitorio = Refeitorio.GetByID(this.Database, this.refRefeitorio);
        }

        public Refeitorio Refeitorio
        {
            get
            {
                // Loads lazily through Refeitorio.Select; a null result is not cached, so the
                // lookup repeats on each read.
                if (_Refeitorio == null)
                    _Refeitorio = Refeitorio.Select(this.Database, this.refRefeitorio);
                return _Refeitorio;
            }
            set
            {
                // The setter changes only the id; the refRefeitorio override then drops the cache,
                // so the next get reloads the object. Null stores 0, which CanUpdate rejects.
                if (value == null)
                    refRefeitorio = 0;
                else
                    refRefeitorio = value.ID;
            }
        }
        public string NomeRefeitorio
        {
            get
            {
                return (this.Refeitorio != null) ? this.Refeitorio.Nome : "";
            }
        }
        public override long refRefeitorio
        {
            get
            {
                return base.refRefeitorio;
            }
            set
            {
                base.refRefeitorio = value;
                _Refeitorio = null;
            }
        }
        public RefeicaoAgendaRefeitorio Clone()
        {
            return (RefeicaoAgendaRefeitorio)MemberwiseClone();
        }
        public bool Equals(RefeicaoAgendaRefeitorio exemplo)
        {
            if (exemplo == null)
                return false;
            // Equality is by ID alone; no other field is compared.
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
                case Errors.Repetido:
                    return QuabeLor.Strings.MioResources.JaExisteRefeitorioParaAgendaEscolhida;
                case Errors.RefeitorioNull:
                    return QuabeLor.Strings.MioResources.EscolhaRrefeitorio;
            }
            // Errors.none and any unmatched value give an empty message.
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        public override bool CanUpdate()
        {
            // Error is reset, then the checks run in order. The duplicate query runs only when
            // refRefeitorio is positive, and Error holds the first failure.
            Error = Errors.none;
            if (NoError && refRefeitorio <= 0)
                Error = Errors.RefeitorioNull;
            if (NoError && ExisteRepetido())
                Error = Errors.Repetido;

            return NoError;
        }

        bool ExisteRepetido()
        {
            // Reads through Sige3AppBase.Database rather than this row's Database.
            var lista = new RefeicaoAgendaRefeitorioList(Sige3AppBase.Database);
            lista.SelectByRefeicaoAgendaRefeitorio(this.refRefeicaoAgenda, this.refRefeitorio);
            // A duplicate is reported only when exactly one row matches and its ID differs from
            // this row's. With this row at ID 0 and a stored match at ID 12 the result is true.
            // When the single match is this row itself, the edit passes.
            if (lista.Count == 0)
                return false;
            if (lista.Count > 1)
                return false;
            if (lista[0].ID == this.ID)
                return false;
            return true;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public static RefeicaoAgendaRefeitorio GetByID(Sige3Database db, long ID)
        {
            RefeicaoAgendaRefeitorio agenda = new RefeicaoAgendaRefeitorio(db);
            // Returns null when Select finds no row with that ID.
            if (!agenda.Select(ID))
                return null;
            return agenda;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new RefeicaoAgendaRefeitorioList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }
}
