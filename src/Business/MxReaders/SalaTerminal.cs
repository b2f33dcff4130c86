/*
 * Links a reader to a room through refSala. Sala is loaded on demand and cached. Setting refSala,
 * directly or through the Sala setter, clears that cache so the next read loads the new room.
 * Validation is empty: updates and deletes always pass.
 */
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.MxReaders
{
    public class SalaTerminal : QuabeLor.Data.Sige3.tblSalaTerminal
    {
        private Salas.Sala _sala;

        public SalaTerminal()
            : base(QuabeLor.Sige3.Business.Sige3AppBase.Database)
        {

        }


        public Salas.Sala Sala {
            get { return GetSala(); }
            set { SetSala(value); }
        }

        private Salas.Sala GetSala() {
            if (_sala != null) return _sala;

            _sala = new Salas.Sala(base.Database);
            // A failed Select leaves the cache null, so the room is queried again on the next
            // read; callers get null, and Nome then returns an empty string.
            if (!_sala.Select(refSala)) _sala = null;

            return _sala;
        }

        private void SetSala(Salas.Sala value) {
            // Assigning null stores 0 and a room stores its SalaID; both go through the refSala
            // setter, which drops the cached room.
            if (value == null) refSala = 0;
            else refSala = value.SalaID;
        }

        public override long refSala {
            get {
                return base.refSala;
            }
            set {
                base.refSala = value;
                _sala = null;
            }
        }


        public string Nome
        {
            get { return GetNome(); }
        }

        private string GetNome() {
            if (Sala == null) return "";
            else return Sala.Nome;
        }



        public override string ErrorMsg()
        {
            return "";
        }

        public override bool CanUpdate()
        {
            return true;
        }

        public override bool CanDelete()
        {
            return true;
        }


        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new SalaTerminalList();
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        public override bool NoError
        {
            get { return true; }

        }

    }

}
