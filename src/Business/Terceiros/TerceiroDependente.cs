/*
 * Business entity that links a Terceiro to a Utilizador with a percentage and optional start and
 * end dates. Both links are stored as IDs, refTerceiro and refUtilizador. Each has a lazily loaded
 * object cache that the overridden ref setters clear, so Terceiro and Utilizador return objects
 * loaded by the current ID. CanUpdate checks the links, the percentage range and the date order,
 * and makes sure the same user is not linked twice to one terceiro. The static SetDependente
 * builds and inserts a row in one step.
 */
namespace QuabeLor.Business.Terceiros
{
    public class TerceiroDependente : QuabeLor.Data.Sige3.tblTerceiroDependente
    {
        /// <summary>
        /// Caches for the linked objects; null means either not loaded yet or not found.
        /// </summary>
        private Terceiro _terceiro;
        private QuabeLor.Business.Utilizadores.Utilizador _utilizador;

        public TerceiroDependente(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;

            // Zero IDs mean no link, and CanUpdate rejects a row left this way.
            refTerceiro = 0;
            refUtilizador = 0;
            Percentagem = 0.0;
        }

        #region PROPERTIES

        public Terceiro Terceiro
        {
            get
            {
                return this.GetTerceiro();
            }
            set
            {
                this.SetTerceiro(value);
            }
        }
        private Terceiro GetTerceiro()
        {
            // A failed Select sets the cache back to null, so a missing terceiro is queried again
            // on every access.
            if (this._terceiro != null)
                return this._terceiro;

            this._terceiro = new Terceiro(this.Database);
            if (this._terceiro.Select(base.refTerceiro) == false)
                this._terceiro = null;

            return this._terceiro;
        }
        /// <summary>
        /// Writes only the ID, and null stores 0. The passed object is not cached, and the
        /// refTerceiro setter clears the cache, so the next read reloads from the database.
        /// </summary>
        private void SetTerceiro(Terceiro value)
        {
            if (value == null)
                refTerceiro = 0;
            else
                refTerceiro = value.TerceiroID;
        }
        /// <summary>
        /// Any assignment, even of the same ID, drops the cached Terceiro so it cannot go stale
        /// against the ID.
        /// </summary>
        public override long refTerceiro
        {
            get
            {
                return base.refTerceiro;
            }
            set
            {
                base.refTerceiro = value;
                this._terceiro = null;
            }
        }

        public string TerceiroCodigo
        {
            get
            {
                return this.GetTerceiroCodigo();
            }
        }
        public string TerceiroNome
        {
            get
            {
                return this.GetTerceiroNome();
            }
        }
        /// <summary>
        /// Returns an empty string when the link is unset or the row is missing; GetTerceiroCodigo
        /// does the same.
        /// </summary>
        private string GetTerceiroNome()
        {
            if (this.Terceiro == null)
                return "";
            return this.Terceiro.Nome;
        }
        private string GetTerceiroCodigo()
        {
            if (this.Terceiro == null)
                return "";
            return this.Terceiro.Codigo;
        }

        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get
            {
                return this.GetUtilizador();
            }
            set
            {
                this.SetUtilizador(value);
            }
        }
        private QuabeLor.Business.Utilizadores.Utilizador GetUtilizador()
        {
            if (this._utilizador != null)
                return this._utilizador;

            this._utilizador = new QuabeLor.Business.Utilizadores.Utilizador(this.Database);
            if (this._utilizador.Select(base.refUtilizador) == false)
                this._utilizador = null;

            return this._utilizador;
        }
        /// <summary>
        /// Same pattern as SetTerceiro: stores UtilizadorID, or 0 for null, and the refUtilizador
        /// setter clears the cache.
        /// </summary>
        private void SetUtilizador(QuabeLor.Business.Utilizadores.Utilizador value)
        {
            if (value == null)
                refUtilizador = 0;
            else
                refUtilizador = value.UtilizadorID;
        }
        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                this._utilizador = null;
            }
        }

        public string Processo
        {
            get
            {
                return this.GetProcesso();
            }
        }
        /// <summary>
        /// Returns an empty string when there is no utilizador; otherwise returns the Processo
        /// value as text.
        /// </summary>
        private string GetProcesso()
        {
            if (Utilizador == null)
                return "";

            return this.Utilizador.Processo.ToString();
        }
        public string UtilizadorNome
        {
            get
            {
                return this.GetUtilizadorNome();
            }
        }
        private string GetUtilizadorNome()
        {
            if (Utilizador == null)
                return "";

            return this.Utilizador.NomeCompleto;
        }

        /// <summary>
        /// Percentagem is stored as a fraction and shown on a 0 to 100 scale. Setting 25 stores
        /// 0.25, and 0.25 reads back as 25.
        /// </summary>
        public double Percentagem100
        {
            get
            {
                return Percentagem * 100;
            }
            set
            {
                Percentagem = value / 100;
            }
        }
        #endregion

        #region BASIC CONTROLS

        #region CLONE
        public TerceiroDependente Clone()
        {
            return (TerceiroDependente)this.MemberwiseClone();
        }
        #endregion

        #region VALIDATION

        public enum Errors
        {
            none = 0,
            TerceiroNull = 1,
            UserNull = 2,
            PercentError = 3,
            UtilizadorRepedido = 4,
            DatasError = 5
        }
        public Errors Error;
        public override bool NoError
        {
            get
            {
                return this.Error == Errors.none;
            }
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case TerceiroDependente.Errors.TerceiroNull:
                    return QuabeLor.Strings.MioResources.Tem_que_escolher_um_terceiro;
                case TerceiroDependente.Errors.UserNull:
                    return QuabeLor.Strings.MioResources.Tem_que_escolher_um_utilizador;
                case TerceiroDependente.Errors.PercentError:
                    return QuabeLor.Strings.MioResources.PercentagemMaior0Menor100;
                case TerceiroDependente.Errors.UtilizadorRepedido:
                    return QuabeLor.Strings.MioResources.Este_utilizador_já_se_encontra_inserido;
                case TerceiroDependente.Errors.DatasError:
                    return QuabeLor.Strings.MioResources.DataInicialNaoPodeSerSuperiorDataFinal_;
            }
            return "";
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // The checks run in order and each is skipped once Error is set, so only the first
            // failure is kept. The duplicate query runs last.
            if (this.NoError && base.refTerceiro == 0)
                Error = Errors.TerceiroNull;
            if (this.NoError && base.refUtilizador == 0)
                Error = Errors.UserNull;
            // The range is inclusive on the 0-100 scale, which means Percentagem from 0.0 to 1.0.
            // A stored 1.5 reads as 150 and fails.
            if (this.NoError && (Percentagem100 < 0 || Percentagem100 > 100))
                Error = Errors.PercentError;
            // Dates are compared only when UsaDatas is true; equal start and end dates pass.
            if (this.NoError && this.UsaDatas == true && this.DataInicio > this.DataFim)
                Error = Errors.DatasError;
            if (this.NoError && this.ExisteNome() == true)
                Error = Errors.UtilizadorRepedido;

            return Error == Errors.none;
        }

        /// <summary>
        /// Loads every dependente of the same terceiro through the application-wide database. It
        /// reports a clash when another row, with a different TerceiroDependenteID, has the same
        /// refUtilizador. With an existing row {ID 3, user 5}, saving ID 4 for user 5 returns true,
        /// while saving ID 3 itself returns false.
        /// </summary>
        private bool ExisteNome()
        {
            TerceiroDependenteList ent = new TerceiroDependenteList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            ent.SelectByTerceiro(base.refTerceiro);
            for (int i = 0; i < ent.Count; i++)
                if (ent[i].refUtilizador == base.refUtilizador && ent[i].TerceiroDependenteID != TerceiroDependenteID)
                    return true;
            return false;
        }

        /// <summary>
        /// Deletion is never refused.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return true;
        }
        #endregion

        #region INSTANCE METHODS

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new TerceiroDependenteList(this.Database);
        }

        #endregion

        #region PROPERTIES

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        #endregion

        #region INIT
        /// <summary>
        /// Convenience overload that uses percentage 0 and discards the created row.
        /// </summary>
        public static void SetDependente(Terceiro t, QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            SetDependente(t, ut, 0);
        }
        public static TerceiroDependente SetDependente(Terceiro t, QuabeLor.Business.Utilizadores.Utilizador ut, double percentagem)
        {
            // A null terceiro or utilizador creates nothing and returns null.
            if (t == null)
                return null;
            if (ut == null)
                return null;

            // Uses the application-wide database. The percentagem is on the 0-100 scale because it
            // goes through Percentagem100, and the row is inserted before it is returned.
            TerceiroDependente td = new TerceiroDependente(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            td.refTerceiro = t.TerceiroID;
            td.refUtilizador = ut.UtilizadorID;
            td.Percentagem100 = percentagem;
            td.Insert();

            return td;
        }
        #endregion
        #endregion
    }
}
