/*
 * Adds a Plano property to the tblPlanoSaldoInicial row that loads the referenced plano on first
 * read and caches it. The PlanoID override drops that cache on every set, so setting either Plano
 * or PlanoID makes the next read fetch again. PlanoSaldoInicialList supplies CreateItem, a
 * List<object> copy and a SelectAll that forwards to the base.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Data;

namespace QuabeLor.Business.Planos {
    public class PlanoSaldoInicial : tblPlanoSaldoInicial {

        private Plano _plano;

        public PlanoSaldoInicial(Sige3Database db) : base(db) { }

        public Plano Plano {
            get { return GetPlano(); }
            set { SetPlano(value); }
        }

        private Plano GetPlano() {
            if (_plano != null) return _plano;
            // If Plano.Select gives null, _plano stays null and each later read queries again.
            _plano = Plano.Select(Database, PlanoID);
            return _plano;
        }

        private void SetPlano(Plano value) {
            // Null maps to PlanoID 0. Only the id is stored, so the next read reloads the plano
            // through Plano.Select instead of returning value.
            if (value == null) PlanoID = 0;
            else PlanoID = value.PlanoID;
        }

        public override long PlanoID {
            get {
                return base.PlanoID;
            }
            set {
                base.PlanoID = value;
                // Clears the cached plano so that it cannot belong to a different PlanoID than the
                // one stored.
                _plano = null;
            }
        }
    }

    public class PlanoSaldoInicialList : tblPlanoSaldoInicialList<PlanoSaldoInicial> {
        public PlanoSaldoInicialList(Sige3Database db)
            : base(db) { }

        #region CreateItem

        protected override PlanoSaldoInicial CreateItem(Sige3Database database) {
            return new PlanoSaldoInicial(database);
        }

        #endregion

        #region Selects

        /// <summary>
        /// Gets a list of PlanoSaldoInicial as List<object>
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric() {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++) list.Add(this[i]);
            return list;
        }

        public void SelectAll() {
            base.SelectAll();
        }

        #endregion
    }
}
