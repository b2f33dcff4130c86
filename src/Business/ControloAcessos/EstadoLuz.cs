/*
 * Keeps one light-state record per room. Regista looks up the room's existing row through
 * EstadoLuzList.GetBySala, or creates one when none exists. It then stamps the row with the
 * application clock and the given state, and saves it with UpdateOrInsert. Validation has no
 * rules, so saving and deleting are never blocked.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.ControloAcessos
{
    /// <summary>
    /// Registo do estado das luzes na sala
    /// </summary>
    public class EstadoLuz : regEstadoLuz
    {
        public enum Errors
        {
            none=0,
        }

        #region [ Fields ]

        public Errors Error;

        #endregion

        #region [ Constructor ]

        /// <summary>
        /// A new row starts not deleted, stamped with the current time, and with USR and PC set to
        /// 0.
        /// </summary>
        public EstadoLuz(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }
       
        #endregion

        #region [ Methods ]

        public EstadoLuz Clone()
        {
            return (EstadoLuz)base.MemberwiseClone();
        }

        #endregion

        #region [ Base Methods ]

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        protected override void ClearPointers()
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new EstadoLuzList(Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Returns an empty string, because Errors has only none.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        #endregion
        #region [ Static Methods ]

        public static EstadoLuz GetByID(Sige3Database db, long ID)
        {
            EstadoLuz tos = new EstadoLuz(db);
            if (!tos.Select(ID))
                return null;

            return tos;
        }

        /// <summary>
        /// estado defaults to 0. Reusing the first row found for the room updates that row instead
        /// of adding another, and Data takes Sige3AppBase.Now rather than DateTime.Now.
        /// </summary>
        public static void Regista(long p, int estado=0)
        {
            EstadoLuz x = EstadoLuzList.GetBySala(p);
            if(x == null)
                x = new EstadoLuz(Sige3AppBase.Database);

            x.refSala = p;
            x.Data = Sige3AppBase.Now;
            x.Estado = estado;
            // Updates the row when it was loaded and inserts it when it was newly created.
            x.UpdateOrInsert();
        }

        #endregion
    }

    /// <summary>
    /// Lista de objectos que na Sige3 estão na tabela: 'regEstadoLuz'
    /// </summary>
    public class EstadoLuzList : regEstadoLuzList<EstadoLuz>
    {
        public EstadoLuzList(Sige3Database db)
            : base(db)
        {

        }

        public EstadoLuzList Clone()
        {
            return (EstadoLuzList)base.MemberwiseClone();
        }

        protected override EstadoLuz CreateItem(Sige3Database database)
        {
            return new EstadoLuz(database);
        }

        internal static EstadoLuz GetBySala(long p)
        {
            EstadoLuzList xx = new EstadoLuzList(Sige3AppBase.Database);
            // When the room has several rows, only the first is returned. When it has none, the
            // result is null.
            xx.SelectBySala(p);
            return xx.FirstOrDefault();
        }
    }
}
