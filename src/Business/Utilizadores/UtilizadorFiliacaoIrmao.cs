/*
 * Stores a sibling link between two users as one row holding refUtilizador and refUtilizadorIrmao.
 * Both users are loaded on first read and cached, and each id setter clears its cache. Either side
 * of a row may be the user being viewed, so UserBase marks that user. DisplayName then shows the
 * other side's name, SetIrmao overwrites the other side, and GetIrmao returns the other id for a
 * given one. InsertPreInscritos creates at most one link for a newly created user from the
 * pre-registration sibling data.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.PreInscricoes;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorFiliacaoIrmao : tblUtilizadorFiliacaoIrmao
    {

        #region "Construtores"

        /// <summary>
        /// Sets refUtilizador to 0; refUtilizadorIrmao is left at its base value.
        /// </summary>
        public UtilizadorFiliacaoIrmao(Sige3Database db)
            : base(db)
        {
            base.deleted = Deleteds.NotDeleted;
            base.UPD = MioTime.Now;
            base.USR = 0;
            base.PC = 0;

            base.refUtilizador = 0;
        }

        #endregion "Construtores"

        #region "Variaveis Privadas"
            /// <summary>
            /// Caches for the two sides of the link; null means not loaded yet or not found, and
            /// each ref setter clears its own cache.
            /// </summary>
            private Utilizador _utilizador;
            private Utilizador _utilizadorIrmao;

        #endregion "Variaveis Privadas"

        #region "Variaveis Publicas"

            /// <summary>
            /// Validation outcome set by CanUpdate and CanDelete and turned into text by ErrorMsg.
            /// </summary>
            public enum Errors { none, UtilizadorNull    }
            public Errors Error;

        #endregion "Variaveis Publicas"

        #region "Propriedades"

            public Utilizador Utilizador
            {
                get { return GetUtilizador(); }
                set { SetUtilizador(value); }
            }
            /// <summary>
            /// Cached after a successful Select; when no user matches refUtilizador, null is
            /// returned and the next read queries again.
            /// </summary>
            private Utilizador GetUtilizador()
            {
                if (_utilizador != null) return _utilizador;

                _utilizador = new Utilizador(Database);
                if (!_utilizador.Select(refUtilizador)) _utilizador = null;
                return _utilizador;
            }
            private void SetUtilizador(Utilizador value)
            {
                if (value == null) refUtilizador = 0;
                else refUtilizador = value.UtilizadorID;
            }
            /// <summary>
            /// Overridden so that a new id drops the cached user and the next read loads the new
            /// one.
            /// </summary>
            public override long refUtilizador
            {
                get { return base.refUtilizador; }
                set { base.refUtilizador = value; _utilizador = null; }
            }
            /// Especifica o Nome do Utilizador
            public String UtilizadorNome
            {
                get
                {
                    if (this.Utilizador == null) return "";
                    return this.Utilizador.Nome;
                }
            }


            public Utilizador UtilizadorIrmao
            {
                get { return GetUtilizadorIrmao(); }
                set { SetUtilizadorIrmao(value); }
            }
            /// <summary>
            /// Same load-and-cache rule as GetUtilizador, keyed by refUtilizadorIrmao.
            /// </summary>
            private Utilizador GetUtilizadorIrmao()
            {
                if (_utilizadorIrmao != null) return _utilizadorIrmao;

                _utilizadorIrmao = new Utilizador(Database);
                if (!_utilizadorIrmao.Select(refUtilizadorIrmao)) _utilizadorIrmao = null;
                return _utilizadorIrmao;
            }
            private void SetUtilizadorIrmao(Utilizador value)
            {
                if (value == null) refUtilizadorIrmao = 0;
                else refUtilizadorIrmao = value.UtilizadorID;
            }
            public override long refUtilizadorIrmao
            {
                get { return base.refUtilizadorIrmao; }
                set { base.refUtilizadorIrmao = value; _utilizadorIrmao = null; }
            }
            /// Especifica o Nome do UtilizadorIrmao
            public String UtilizadorIrmaoNome
            {
                get
                {
                    if (this.UtilizadorIrmao == null) return "";
                    return this.UtilizadorIrmao.Nome;
                }
            }

            /// <summary>
            /// Id of the user from whose point of view the link is shown; it is not stored by this
            /// class, defaults to 0, and must be set before DisplayName or SetIrmao pick the
            /// intended side.
            /// </summary>
            public long UserBase { get; set; }

        #endregion "Propriedades"

        #region "Métodos Protected"



        #endregion "Métodos Protected"

        #region "Métodos Publicos"

            public UtilizadorFiliacaoIrmao Clone()
            {
                return (UtilizadorFiliacaoIrmao)this.MemberwiseClone();
            }

            public Boolean Equals(UtilizadorFiliacaoIrmao UtilizadorFiliacaoIrmao)
            {
                // Equality is by ID only, so the other fields are ignored.
                if (UtilizadorFiliacaoIrmao == null) return false;
                return (UtilizadorFiliacaoIrmao.ID == this.ID);
            }

            public override String ErrorMsg()
            {
                return this.ErrorMsg(Error);
            }
            public String ErrorMsg(Errors error)
            {
                switch (error)
                {
                    case Errors.UtilizadorNull: return MioResources.Tem_de_escolher_um_utilizador;
                }
                return "";
            }

            public override Boolean NoError { get { return this.Error == Errors.none; } }
            /// <summary>
            /// Requires refUtilizador to resolve to an existing user; refUtilizadorIrmao is not
            /// checked.
            /// </summary>
            public override Boolean CanUpdate()
            {
                Error = Errors.none;

                if (NoError && this.Utilizador == null) Error = Errors.UtilizadorNull;
                return NoError;
            }
            public override Boolean CanDelete()
            {
                Error = Errors.none;
                return NoError;
            }

            public override IDBEntityListBase GetListInstance()
            {
                return new UtilizadorFiliacaoIrmaoList(Database);
            }

            /// <summary>
            /// Always shows the side that is not UserBase: with UserBase 5, both a row (5, 9) and a
            /// row (9, 5) display the name of user 9.
            /// </summary>
            public override String DisplayName
            {
                get { 
                    if (this.refUtilizador == this.UserBase) return this.UtilizadorIrmaoNome;
                    return this.UtilizadorNome;
                }
            }


            /// <summary>
            /// Replaces whichever side is not UserBase with utilizador.ID; a null utilizador throws
            /// a NullReferenceException.
            /// </summary>
            public void SetIrmao(Utilizador utilizador)
            {
                if (this.refUtilizador == this.UserBase) this.refUtilizadorIrmao = utilizador.ID;
                else this.refUtilizador = utilizador.ID;
            }

            /// <summary>
            /// Returns the id on the other side from p: for a row (5, 9), GetIrmao(5) is 9 and
            /// GetIrmao(9) is 5; any other p also returns refUtilizador, so GetIrmao(7) is 5.
            /// </summary>
            internal long GetIrmao(long p)
            {
                if (this.refUtilizador == p) return this.refUtilizadorIrmao;
                return this.refUtilizador;
            }

        #endregion "Métodos Publicos"

        #region "Métodos Estáticos"
            /// <summary>
            /// Runs only when userid has no sibling links yet and list is not empty. It walks the
            /// pre-registered siblings in order; for the first one whose created user already has
            /// links, it inserts a single row pairing that user as refUtilizador with userid as
            /// refUtilizadorIrmao, then stops. Every path inserts at most one row, and userid is
            /// always on the irmao side.
            /// </summary>
            public static void InsertPreInscritos(long userid, List<PIUtilizadorIrmaos> list)
            {
                UtilizadorFiliacaoIrmaoList IrmaosList = UtilizadorFiliacaoIrmaoList.GetByUserID(userid);

                if (IrmaosList.Count > 0) return;

                if (list.Count == 0) return;

                foreach (PIUtilizadorIrmaos irmao in list)
                {
                    if (irmao.PIUtilizador != null)
                    {
                        IrmaosList = UtilizadorFiliacaoIrmaoList.GetByUserID(irmao.PIUtilizador.refUtilizadorCriado);

                        if (IrmaosList.Count > 0)
                        {
                            UtilizadorFiliacaoIrmao item = new UtilizadorFiliacaoIrmao(Sige3AppBase.Database);
                            item.refUtilizadorIrmao = userid;
                            item.refUtilizador = irmao.PIUtilizador.refUtilizadorCriado;
                            item.Insert();
                            return;
                        }
                    }
                }

                // No linked sibling was found, so the first pre-registered sibling that has a
                // PIUtilizador is used.
                PIUtilizadorIrmaos primeiro = list.Find(i => i.PIUtilizador != null);
                // Returns without inserting when no pre-registered sibling has a PIUtilizador.
                if (primeiro == null) return;
                UtilizadorFiliacaoIrmao newitem = new UtilizadorFiliacaoIrmao(Sige3AppBase.Database);
                newitem.refUtilizadorIrmao = userid;
                newitem.refUtilizador = primeiro.PIUtilizador.refUtilizadorCriado;
                newitem.Insert();
            }

        #endregion "Métodos Estáticos"
    }
}
