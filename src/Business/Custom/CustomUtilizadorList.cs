/*
 * A typed list of custom user rows with two static lookups. One gets a single user's row on a
 * given database. The other gets the rows changed in a time window, always from
 * Sige3AppBase.Database.
 */
using System;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Custom
{
    public class CustomUtilizadorList : tblCustomUtilizadorList<CustomUtilizador>
    {
        public CustomUtilizadorList(Sige3Database db) : base(db) { }

        protected override CustomUtilizador CreateItem(Sige3Database database)
        {
            return new CustomUtilizador(database);
        }

        /// <summary>
        /// The user's row, or null.
        /// </summary>
        public static CustomUtilizador SelectByUtilizador(Sige3Database db, long utilizadorID)
        {
            var l = new CustomUtilizadorList(db);
            l.SelectRowByUtilizador(utilizadorID);
            // If several rows match, the first loaded wins. No match gives null.
            return l.FirstOrDefault();
        }

        /// <summary>
        /// The rows changed after data and up to datalimite.
        /// </summary>
        public static CustomUtilizadorList GetUpdates(DateTime data, DateTime datalimite)
        {
            // This uses the application's shared database rather than one passed by the caller,
            // unlike SelectByUtilizador.
            var l = new CustomUtilizadorList(Sige3AppBase.Database);
            l.SelectRowByUpdates(data, datalimite);
            return l;
        }
    }
}
