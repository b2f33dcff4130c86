/*
 * Loads lists of TerminaisCom from the shared application database. Each lookup runs the
 * data-layer select on the reference column for one terminal type and returns the first row. When
 * no row matches, it returns a new, unsaved TerminaisCom instead. That way callers such as Grava
 * always get a record they can fill in and save. GetAll loads every row.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Acessos
{
    public class TerminaisComList : QuabeLor.Data.Sige3.regTerminaisComList<TerminaisCom>
    {

        public TerminaisComList(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// The base list calls this factory so each loaded row becomes a TerminaisCom on the same
        /// database.
        /// </summary>
        protected override TerminaisCom CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new TerminaisCom(database);
        }

        /// <summary>
        /// Retorna uma lista com todas as linhas disponíveis neste table. 
        /// </summary>
        public static TerminaisComList GetAll()
        {
            TerminaisComList b = new TerminaisComList(Sige3AppBase.Database);

            b.SelectAll();

            return b;
        }

        /// <summary>
        /// If several rows share the id, only the first is returned; none returns a blank record
        /// without refEthernet set.
        /// </summary>
        internal static TerminaisCom GetByEthernet(long id)
        {
            TerminaisComList b = new TerminaisComList(Sige3AppBase.Database);

            b.SelectRowByEthernet(id);

            if (b.Count > 0)
                return b[0];
            else
                return new TerminaisCom(Sige3AppBase.Database);
        }

        /// <summary>
        /// Same lookup keyed on the MXreader column.
        /// </summary>
        internal static TerminaisCom GetByMxreader(long id)
        {
            TerminaisComList b = new TerminaisComList(Sige3AppBase.Database);

            b.SelectRowByMXreader(id);

            if (b.Count > 0)
                return b[0];
            else
                return new TerminaisCom(Sige3AppBase.Database);
        }
        /// <summary>
        /// Same lookup keyed on the CAN column.
        /// </summary>
        internal static TerminaisCom GetByCan(long id)
        {
            TerminaisComList b = new TerminaisComList(Sige3AppBase.Database);

            b.SelectRowByCAN(id);

            if (b.Count > 0)
                return b[0];
            else
                return new TerminaisCom(Sige3AppBase.Database);
        }
        /// <summary>
        /// The Suprema type is matched through the BioTerminal column.
        /// </summary>
        internal static TerminaisCom GetBySuprema(long id)
        {
            TerminaisComList b = new TerminaisComList(Sige3AppBase.Database);

            b.SelectRowByBioTerminal(id);

            if (b.Count > 0)
                return b[0];
            else
                return new TerminaisCom(Sige3AppBase.Database);
        }
    }
}
