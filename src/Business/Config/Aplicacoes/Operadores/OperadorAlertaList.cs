/*
 * Typed collection of operator alerts, filled from the database through selects on its base class.
 * SelectByOperador clears the list first, so a null operator leaves it empty, and GetAll loads
 * every alert from the application-wide database.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.Aplicacoes.Operadores
{
    public class OperadorAlertaList : corOperadorAlertaList<OperadorAlerta>
    {
        public OperadorAlertaList(Sige3Database db)
            : base(db)
        {
        }

        protected override OperadorAlerta CreateItem(Sige3Database database)
        {
            return new OperadorAlerta(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Copies the items into a new object list on each read of AsGeneric.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> res = new List<object>();
            for (int t = 0; t < Count; t++)
                res.Add(this[t]);
            return res;
        }

        public void SelectByOperador(Business.Config.Operadores.Operador op)
        {
            Clear();
            if (op == null) return;
            SelectRowByOperador(op.ID);
        }

        public static OperadorAlertaList GetAll()
        {
            OperadorAlertaList list = new OperadorAlertaList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
    }

}
