/*
 * Wraps a UtilizadorAnoLectivo record, which links a user to a school year and holds access flags,
 * plus a list type that loads these rows. The linked Utilizador loads lazily from refUtilizador,
 * and the refUtilizador setter drops the cache so the next read reloads it. There is no
 * validation: CanUpdate and CanDelete always pass. GetByForcedUserAno returns the stored row for a
 * user and year, or a new unsaved one with both refs filled in.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.CentroCustos;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.Utilizadores
{
    //----------------------------------------------------------------------
    /// <summary>
    /// Entity instance for tblUtilizadorAnoLectivo.
    /// </summary>
    public  class UtilizadorAnoLectivo  : tblUtilizadorAnoLectivo
    {
        /// <summary>
        /// Cache for the Utilizador property; the refUtilizador setter clears it.
        /// </summary>
        Utilizador _utilizador;
        /// <summary>
        /// Create a new instance of UtilizadorAnoLectivo.
        /// </summary>
        public UtilizadorAnoLectivo(Sige3Database db): base(db)
        {
            // Defaults for a new record: every access flag is false, UsaHorarioTurma is true and
            // there is no escalão.
            AcessoAlmoco = false;
            AcessoLivre = false;
            AcessoUltimoTempo = false;
            UsaHorarioTurma = true;
            refEscalao = 0L;
        }
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
        //----------------------------------------------------------------------
        public Utilizador Utilizador
        {
            get
            {
                return GetUtilizador();
            }
            set
            {
                // Only the ref is stored. The object passed in is not cached, so the next read
                // loads the user from the database again.
                SetUtilizador(value);
            }
        }
        //----------------------------------------------------------------------
        private Utilizador GetUtilizador()
        {
            // A failed Select leaves the cache null, so a missing user is looked up again on every
            // read.
            if (this._utilizador != null) return this._utilizador;
            this._utilizador = new Utilizador(Database);
            if (!this._utilizador.Select(this.refUtilizador)) this._utilizador = null;
            return this._utilizador;
        }
        //----------------------------------------------------------------------
        private void SetUtilizador(Utilizador value)
        {
            if (value == null) refUtilizador = 0;
            else refUtilizador = value.UtilizadorID;
        }
        //----------------------------------------------------------------------
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                // Dropping the cache keeps Utilizador in line with the new ref on its next read.
                _utilizador = null;
            }
        }
        //----------------------------------------------------------------------
        public string UtilizadorNome
        {
            get
            {
                return GetUtilizadorNome();
            }
        }
        //----------------------------------------------------------------------
        private string GetUtilizadorNome()
        {
            // Gives an empty string when the user cannot be loaded.
            if(this.Utilizador == null) return "";
            return Utilizador.Nome;
        }
        //----------------------------------------------------------------------
        //----------------------------------------------------------------------
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        //----------------------------------------------------------------------
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            // No error has a message, so every value gives an empty string.
            return "";
        }
        //----------------------------------------------------------------------
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        //----------------------------------------------------------------------
        Errors Error;
        public override bool CanUpdate()
        {
            // There is no update rule; Error is only reset, so NoError holds.
            Error = Errors.none;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public override bool CanDelete()
        {
            // There is no delete rule either.
            Error = Errors.none;
            return (NoError);
        }
        //----------------------------------------------------------------------
        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorAnoLectivoList(Database);
        }
        //------------------------------------------
        public static UtilizadorAnoLectivo GetByID(long id)
        {
            UtilizadorAnoLectivo ual = new UtilizadorAnoLectivo(Sige3.Business.Sige3AppBase.Database);
            // The result of Select is ignored, so the instance is returned whether or not a row
            // was found.
            ual.Select(id);
            return ual;
        }
        public enum Errors
        {
            none,
        }
    }
}
namespace QuabeLor.Business.Utilizadores
{
    //----------------------------------------------------------------------
    /// <summary>
    /// List of UtilizadorAnoLectivo
    /// </summary>
    public class UtilizadorAnoLectivoList : tblUtilizadorAnoLectivoList<UtilizadorAnoLectivo>
    {
        #region Constructors --------------------------------------------------
        public UtilizadorAnoLectivoList(Sige3Database db): base(db)
        {
        }
        #endregion
        #region Methods -------------------------------------------------------
        protected override UtilizadorAnoLectivo CreateItem(Sige3Database database)
        {
            return new UtilizadorAnoLectivo(database);
        }

        public static UtilizadorAnoLectivoList GetAll()
        {
            UtilizadorAnoLectivoList lista = new UtilizadorAnoLectivoList(Sige3AppBase.Database);
            lista.SelectAll();
            return lista;
        }

        public static UtilizadorAnoLectivo SelectByUtilizadorAnoLectivo(Sige3Database db, long userid, long anoid)
        {
            UtilizadorAnoLectivoList list = new UtilizadorAnoLectivoList(db);
            list.SelectUtilizadorAnoLectivo(userid, anoid);
            // Returns the first matching row, or null when none matched.
            if (list.Count == 0) return null;
            return list[0];
        }

        public static UtilizadorAnoLectivoList SelectAllByUtilizadorAnoLectivo(Sige3Database db, long userid, long anoid)
        {
            // Returns every row for the user and year, possibly an empty list.
            UtilizadorAnoLectivoList list = new UtilizadorAnoLectivoList(db);
            list.SelectUtilizadorAnoLectivo(userid, anoid);
            return list;
        }

        public static UtilizadorAnoLectivo GetByForcedUserAno(long userid, long anoid)
        {
            UtilizadorAnoLectivo usr = UtilizadorAnoLectivoList.SelectByUtilizadorAnoLectivo(Sige3AppBase.Database, userid, anoid);
            // When no row exists, a new, unsaved object is returned with the year and user refs
            // set. Setting refUtilizador also clears the cached user.
            if (usr == null)
            {
                usr = new UtilizadorAnoLectivo(Sige3AppBase.Database);
                usr.refAnoLectivo = anoid;
                usr.refUtilizador = userid;
            }
            return usr;
        }
        #endregion
    }
}
