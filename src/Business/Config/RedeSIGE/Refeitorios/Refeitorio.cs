/*
 * Refeitorio entity with its validation and lookup helpers. Before saving, callers run CanUpdate,
 * which records the first failing rule in Error; ErrorMsg then maps that code to a resource
 * string. CanUpdate rejects an empty name, or a name already used by another refeitorio, which it
 * checks by loading every refeitorio. CanDelete refuses while users are still associated with the
 * refeitorio. Static helpers select by ID and return null when the row is missing, or wrap one
 * instance in a RefeitorioList.
 */
using System.Linq;
using QuabeLor.Sige3.Business;

using MioType = QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Business.Refeicoes;
using MioGUI = QuabeLor.Forms;
using QuabeLor.Data.Sige3;



namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
    public class Refeitorio : tblRefeitorio, ItblRefeitorio
    {
        public enum Errors
        {
            none, NomeNull, NomeExiste, UtilizadoresExistem
        }
        public Errors Error;

        /// <summary>
        /// A new row starts with an empty name, so CanUpdate fails with NomeNull until a name is
        /// set. UPD gets the current MioTime, and USR and PC start at zero.
        /// </summary>
        public Refeitorio(Sige3Database db)
            : base(db)
        {
            //Initializer --only when object is created first time. Not on select.
            deleted = (Deleteds)0;
            UPD = MioType.MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
        }

        /// <summary>
        /// Shallow copy: MemberwiseClone copies field values, so reference-type fields are shared
        /// with the original.
        /// </summary>
        public Refeitorio Clone()
        {
            return (Refeitorio)MemberwiseClone();
        }

        /// <summary>
        /// Identity is by ID alone. Two instances loaded separately for the same row compare equal
        /// even if their other fields differ.
        /// </summary>
        public bool Equals(Refeitorio refeitorio)
        {
            if (refeitorio == null)
                return false;
            else
                return refeitorio.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.NomeExiste:
                    return MioResources.O_nome_ja_existe;
                case Errors.UtilizadoresExistem:
                    return MioResources.Existem_utilizadores_associados_a_este_refeitorio;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// The rules run in order and each is guarded by NoError, so only the first failure is
        /// kept. A missing name is reported before the database is queried for duplicates.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(Nome))
                Error = Errors.NomeNull;
            if (NoError && NomeExists())
                Error = Errors.NomeExiste;

            return NoError;
        }

        /// <summary>
        /// Scans every refeitorio in the database. A row with the same name counts only when its ID
        /// differs, so re-saving an existing record under its own name passes. The string ==
        /// comparison is ordinal and case-sensitive, so 'Norte' and 'norte' are not treated as
        /// duplicates.
        /// </summary>
        private bool NomeExists()
        {
            RefeitorioList lst = new RefeitorioList(Sige3AppBase.Database);
            lst.SelectAll();
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst[i].Nome == Nome)
                {
                    if (lst[i].ID != ID)
                        return true;
                }
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && ExistemUtilizadores())
                Error = Errors.UtilizadoresExistem;

            return NoError;
        }

        private bool ExistemUtilizadores()
        {
            // The provider returns an object. Null is treated as no users; otherwise the value is
            // unboxed as an int count, so 3 blocks the delete and 0 allows it.
            object utilizadores = Database.PropertiesProvider.ExisteUtilizadoresRefeitorio(ID);
            if (utilizadores == null)
                return false;
            return ((int)utilizadores) > 0;
        }

        /// <summary>
        /// A null db falls back to the application's shared database. Returns null when no row has
        /// that ID.
        /// </summary>
        public static Refeitorio Select(Sige3Database db, long ID)
        {
            if (db == null)
                db = Sige3AppBase.Database;

            Refeitorio refeitorio = new Refeitorio(db);
            if (refeitorio.Select(ID))
                return refeitorio;
            return null;
        }

        /// <summary>
        /// Returns the first row of a full select of refeitorios.
        /// </summary>
        public static Refeitorio GetDefault(Sige3Database db)
        {
            RefeitorioList lst = RefeitorioList.SelectAll(db);
            return lst[0];
        }

        internal static Refeitorio GetByID(Sige3Database db, long id)
        {
            Refeitorio rf = new Refeitorio(db);
            if (rf.Select(id))
                return rf;
            return null;
        }

        /// <summary>
        /// A null refeitorio gives an empty list rather than a list holding null.
        /// </summary>
        internal static RefeitorioList GetAsList(Refeitorio refeitorio)
        {
            RefeitorioList lst = new RefeitorioList(Sige3AppBase.Database);
            if (refeitorio != null)
                lst.Add(refeitorio);
            return lst;
        }

        #region ItblRefeitorio Members

        /// <summary>
        /// Unlike the static overload, this always adds the current instance and uses the shared
        /// application database.
        /// </summary>
        public ItblRefeitorioList GetAsList()
        {
            RefeitorioList lst = new RefeitorioList(Sige3AppBase.Database);
            lst.Add(this);
            return lst;
        }

        /// <summary>
        /// Same as GetByID(db, id), but bound to the shared application database.
        /// </summary>
        public static Refeitorio GetByID(long id)
        {
            Refeitorio rf = new Refeitorio(Sige3AppBase.Database);
            if (rf.Select(id))
                return rf;
            return null;
        }

        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new RefeitorioList(Database);
        }


        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
