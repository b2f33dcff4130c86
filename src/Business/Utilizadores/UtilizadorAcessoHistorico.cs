/*
 * Represents one user access record (an entry or an exit) stored in tblUtilizadorAcessoHistorico,
 * and adds properties for display on top of the stored columns. The user, access location and
 * access point are loaded from their stored ids on first read and then cached. Each id setter
 * clears the matching cache, so the next read loads the new target. For manual records, the
 * location and access-point names fall back to the workstation name, and Operador reports "SIGE"
 * for all other records. RegisterAcesso turns a saved RelogioRegisto into a history row, and the
 * list class supplies the factory the base list uses to build items.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.TempoIO;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorAcessoHistorico : tblUtilizadorAcessoHistorico
    {
        /// <summary>
        /// Workstation loaded from base.PC on the first read of Posto and reused after that;
        /// nothing in this class clears it.
        /// </summary>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        #region "Variaveis Privadas"
            /// <summary>
            /// Edge length in pixels of the square icons built for grid display; every icon getter
            /// scales to sizeforGrid by sizeforGrid, which is 20x20 by default.
            /// </summary>
            private int sizeforGrid = 20;
            /// <summary>
            /// Caches for the Utilizador, Local and AcessoPonto getters; null means not loaded yet
            /// or not found, and the matching ref setter resets the cache to null.
            /// </summary>
            private Utilizador _utilizador;
            private AcessoLocal _local;
            private AcessoPonto _AcessoPonto;

        #endregion "Variaveis Privadas"

        #region "Variaveis Publicas"

            /// <summary>
            /// Validation outcome set by CanUpdate and CanDelete and turned into text by ErrorMsg;
            /// none means the last check passed.
            /// </summary>
            public enum Errors { none, UtilizadorNull, TipoUnknown
                                 , LocalNull
            }
            public Errors Error;

        #endregion "Variaveis Publicas"

        #region "Construtores"

            /// <summary>
            /// Starts a record as not deleted, stamped with the current time, with no user or
            /// location, an Unknown direction and empty text fields; because InOut is Unknown,
            /// CanUpdate rejects the record until a direction is set.
            /// </summary>
            public UtilizadorAcessoHistorico(Sige3Database db)
                : base(db)
            {
                base.deleted = Deleteds.NotDeleted;
                base.UPD = MioTime.Now;
                base.USR = 0;
                base.PC = 0;

                base.refUtilizador = 0;
                this.InOut = AccessTypes.Unknown;
                base.Data = MioTime.Now;
                base.refLocal = 0;
                base.Manual = false;
                base.Motivo = "";
                base.Obs = "";
            }

        #endregion "Construtores"

        #region "Propriedades"

            /// <summary>
            /// Builds the generic access icon scaled to the grid size.
            /// </summary>
            private System.Drawing.Bitmap GetIconeAcesso()
            {
                return resizeBitmap(QuabeLor.Resources.Properties.Resources.icon_yes.ToBitmap(), this.sizeforGrid, this.sizeforGrid);
            }

            public System.Drawing.Bitmap IconeSentido
            {
                get { return GetIconeSentido(); }
            }
            /// <summary>
            /// Only In gives the entry icon; Out and Unknown both fall through to the exit icon.
            /// </summary>
            private System.Drawing.Bitmap GetIconeSentido()
            {
                if (InOut == AccessTypes.In)
                {
                    return resizeBitmap(QuabeLor.Resources.Properties.Resources.ComAcessoIn.ToBitmap(), this.sizeforGrid, this.sizeforGrid);
                }
                else
                {
                    return resizeBitmap(QuabeLor.Resources.Properties.Resources.ComAcessoOut.ToBitmap(), this.sizeforGrid, this.sizeforGrid);
                }
            }

            /// <summary>
            /// Returns a new bitmap of exactly nWidth by nHeight with b stretched to fill it, so
            /// the aspect ratio is not kept; the Graphics object is disposed right after drawing,
            /// and the returned bitmap belongs to the caller.
            /// </summary>
            public System.Drawing.Bitmap resizeBitmap(System.Drawing.Bitmap b, int nWidth, int nHeight)
            {
                System.Drawing.Bitmap result = new System.Drawing.Bitmap(nWidth, nHeight);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage((System.Drawing.Image)result))
                {
                    g.DrawImage(b, 0, 0, nWidth, nHeight);
                }
                return result;
            }

            /// <summary>
            /// Hides the integer column behind the AccessTypes enum: the getter casts the stored
            /// int and the setter stores the enum's numeric value, so InOut and InOutAsInt always
            /// read the same column.
            /// </summary>
            public new AccessTypes InOut
            {
                get { return (AccessTypes)base.InOut; }
                set { base.InOut = (int)value; }
            }
            public int InOutAsInt
            {
                get { return base.InOut; }
                set { base.InOut = value; }
            }
            public String InOutAsStr
            {
                get { return this.InOut.ToString(); }
            }

            public String DataAsStr
            {
                get { return QuabeLor.MioConv.DateToStr(this.Data, ""); }
            }

            public Utilizador Utilizador
            {
                get { return GetUtilizador(); }
                set { SetUtilizador(value); }
            }
            /// <summary>
            /// Returns the cached user if there is one; otherwise it creates one and selects it by
            /// refUtilizador, keeping it only when Select succeeds. When no user matches, null is
            /// returned and nothing is cached, so every later read queries again.
            /// </summary>
            private Utilizador GetUtilizador()
            {
                if (_utilizador != null) return _utilizador;

                _utilizador = new Utilizador(base.Database);
                if (!_utilizador.Select(refUtilizador)) _utilizador = null;
                return _utilizador;
            }
            private void SetUtilizador(Utilizador value)
                {
                    if (value == null) refUtilizador = 0;
                    else refUtilizador = value.UtilizadorID;
                }
                /// <summary>
                /// Overridden so that changing the stored id drops the cached user; for example,
                /// changing refUtilizador from 5 to 7 makes the next Utilizador read load user 7
                /// instead of returning user 5.
                /// </summary>
                public override long refUtilizador
                {
                    get { return base.refUtilizador; }
                    set { base.refUtilizador = value; _utilizador = null; }
                }
                /// Especifica o Nome do Utilizador
                public String UtilizadorNome
                {
                    get { return GetUtilizadorNome(); }
                }
                /// <summary>
                /// Gives an empty string when refUtilizador does not resolve to a user.
                /// </summary>
                private String GetUtilizadorNome()
                {
                    if (this.Utilizador == null) return "";
                    return this.Utilizador.Nome;
                }

            public AcessoLocal Local
            {
                get { return GetLocal(); }
                set { SetLocal(value); }
            }
            /// <summary>
            /// Same load-and-cache rule as GetUtilizador, keyed by refLocal and cleared by its
            /// setter.
            /// </summary>
            private AcessoLocal GetLocal()
            {
                if (_local != null) return _local;

                _local = new AcessoLocal(base.Database);
                if (!_local.Select(refLocal)) _local = null;
                return _local;
            }
            private void SetLocal(AcessoLocal value)
                {
                    if (value == null) refLocal = 0;
                    else refLocal = value.ID;
                }
                public override long refLocal
                {
                    get { return base.refLocal; }
                    set { base.refLocal = value; _local = null; }
                }
                public String LocalNome
                {
                    get { return GetLocalNome(); }
                }
                /// <summary>
                /// Prefers the loaded location's name. With no location, automatic records give an
                /// empty string and manual records use the workstation name; for example, a manual
                /// entry with refLocal 0 shows PostoNome.
                /// </summary>
                private String GetLocalNome()
                {
                    if (Local!=null) return Local.Nome;
                    if (!Manual) return "";
                    return PostoNome;
                }

            public AcessoPonto AcessoPonto
            {
                get { return GetAcessoPonto(); }
                set { SetAcessoPonto(value); }
            }
            /// <summary>
            /// Same load-and-cache rule, keyed by refPontoAcesso and cleared by its setter.
            /// </summary>
            private AcessoPonto GetAcessoPonto()
            {
                if (_AcessoPonto != null) return _AcessoPonto;

                _AcessoPonto = new AcessoPonto(base.Database);
                if (!_AcessoPonto.Select(refPontoAcesso)) _AcessoPonto = null;
                return _AcessoPonto;
            }
            private void SetAcessoPonto(AcessoPonto value)
                {
                    if (value == null) refPontoAcesso = 0;
                    else refPontoAcesso = value.ID;
                }
                public override long refPontoAcesso
                {
                    get { return base.refPontoAcesso; }
                    set { base.refPontoAcesso = value; _AcessoPonto = null; }
                }
                public String PontoAcessoNome
                {
                    get { return GetPontoAcessoNome(); }
                }
                /// <summary>
                /// Same fallback order as GetLocalNome: the access point name, then an empty string
                /// for automatic records, then the workstation name for manual ones.
                /// </summary>
                private String GetPontoAcessoNome()
                {
                    if (AcessoPonto!=null) return AcessoPonto.Nome;
                    if (!Manual) return "";
                    return PostoNome;
                }

            public Posto Posto
                {
                    get { return GetPosto(); }
                }
            /// <summary>
            /// Loads the workstation from base.PC once; if the lookup gives null, it is tried again
            /// on the next read.
            /// </summary>
            private Posto GetPosto()
                {
                    if (_posto == null) 
                        _posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.Select(base.Database, base.PC);
                    return _posto;
                }
            public String PostoNome
                {
                    get
                    {
                        if (Posto == null) return "";
                        return Posto.Nome;
                    }
                }

            /// <summary>
            /// Hides the stored column: the getter returns the stored operator only for manual
            /// records and the fixed text "SIGE" otherwise, while the setter always writes the
            /// stored value whatever Manual is.
            /// </summary>
            public new String Operador
            {
                get 
                {
                    if (Manual) return base.Operador;
                    return "SIGE";
                }
                set
                {
                    base.Operador = value;
                }
            }

        #endregion "Propriedades"

        #region "Métodos Protected"


        #endregion "Métodos Protected"

        #region "Métodos Públicos"
            /// <summary>
            /// Shallow copy through MemberwiseClone: column values are copied, but the cached
            /// Utilizador, Local, AcessoPonto and Posto objects are shared by reference with the
            /// original.
            /// </summary>
            public UtilizadorAcessoHistorico Clone()
            {
                return (UtilizadorAcessoHistorico)this.MemberwiseClone();
            }

            public override String ErrorMsg()
            {
                return this.ErrorMsg(Error);
            }
            /// <summary>
            /// Maps each error to its resource text; none, or any value without a case, gives an
            /// empty string.
            /// </summary>
            public String ErrorMsg(Errors error)
            {
                switch (error)
                {
                    case Errors.TipoUnknown: return MioResources.Falta_indicar_o_tipo_de_acesso;
                    case Errors.UtilizadorNull: 	return MioResources.UtilizadorNaoExiste;
                    case Errors.LocalNull: 	return MioResources.Falta_indicar_o_local;
                }                
                return "";
            }

            public override Boolean NoError { get { return Error == Errors.none; } }
            /// <summary>
            /// Resets Error first so that an earlier failure does not stick; the only rule checked
            /// is that the direction is not Unknown, so UtilizadorNull and LocalNull are never
            /// raised here.
            /// </summary>
            public override Boolean CanUpdate()
            {
                Error = Errors.none;

                if (NoError && InOut == AccessTypes.Unknown) Error = Errors.TipoUnknown;
                return NoError;
            }
            /// <summary>
            /// Resets Error and returns true, so deletion has no checks at this level.
            /// </summary>
            public override Boolean CanDelete()
            {
                Error = Errors.none;
                return NoError;
            }
            
            /// <summary>
            /// Lets the data layer get the list type that matches this entity.
            /// </summary>
            public override IDBEntityListBase GetListInstance()
            {
                return new UtilizadorAcessoHistoricoList(Database);
            }

            public override String DisplayName
            {
                get 
                {
                    return "";
                }
            }
            
            /// <summary>
            /// Loads by id from the application-wide database rather than one passed in by the
            /// caller; returns null when Select fails.
            /// </summary>
            internal static UtilizadorAcessoHistorico GetByID(long id)
            {
                UtilizadorAcessoHistorico utilizador = new UtilizadorAcessoHistorico(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                if (utilizador.Select(id))
                    return utilizador;

                return null;
            }

        #endregion "Métodos Públicos"

        #region "Métodos Estáticos"
            /// <summary>
            /// Copies a clock registration into a new history row and inserts it at once. If the
            /// registration cannot be loaded, its ID stays 0 and nothing is written. Manual is true
            /// only for the Manual registration type, and that flag later decides whether Operador
            /// is reported and whether names fall back to the workstation. Location and workstation
            /// are not copied, so refLocal and PC stay 0 from the constructor.
            /// </summary>
            public static void RegisterAcesso(long acessoid)
            {
                RelogioRegisto acesso = new RelogioRegisto(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                acesso.Select(acessoid);

                if (acesso == null || acesso.ID == 0) return;

                UtilizadorAcessoHistorico item = new UtilizadorAcessoHistorico(QuabeLor.Sige3.Business.Sige3AppBase.Database);

                item.refUtilizador = acesso.refUtilizador;
                item.InOut = acesso.InOut;
                item.Data = acesso.Data;
                item.Manual = (acesso.Tipo == RelogioRegistoTipos.Manual);
                item.Motivo = acesso.MotivoAsStr;
                item.Obs = acesso.Obs;
                item.Operador = acesso.Operador;
                item.Insert();
            }
        #endregion "Métodos Estáticos" 

    }

    /// <summary>
    /// List of history records; the base list calls CreateItem to build one
    /// UtilizadorAcessoHistorico for each loaded row, bound to the list's database.
    /// </summary>
    public class UtilizadorAcessoHistoricoList : tblUtilizadorAcessoHistoricoList<UtilizadorAcessoHistorico>
    {
        #region "Construtores"

            public UtilizadorAcessoHistoricoList(Sige3Database db)
            : base(db)
            {
            }
        #endregion "Construtores"

        #region "Métodos Protected"

            protected override UtilizadorAcessoHistorico CreateItem(Sige3Database database)
            {
                return new UtilizadorAcessoHistorico(database);
            }

        #endregion "Métodos Protected"
    }
}
