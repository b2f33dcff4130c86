/*
 * A holiday-period record with start and end dates, linked through refFeriasPerfil to a
 * FeriasPerfil profile that is loaded on demand. CanUpdate checks the name, then the profile, then
 * the date order, and keeps only the first failure in Error for ErrorMsg to translate. The period
 * can convert itself to a DatePeriod and test whether a date falls inside it.
 */
using System;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Ferias
{
    public class Ferias : QuabeLor.Data.Sige3.tblFerias
    {
        public string InicioAsStr { get { return MioConv.DateToStr(Inicio, ""); } }
        public string FimAsStr { get { return MioConv.DateToStr(Fim, ""); } }

        /// <summary>
        /// Cache for Perfil. Setting refFeriasPerfil clears it, so the cache never outlives the
        /// reference it was loaded from.
        /// </summary>
        private FeriasPerfil _perfil;
        public FeriasPerfil Perfil
        {
            get { return this.GetPerfil(); }
            set { this.SetPerfil(value); }
        }
        /// <summary>
        /// Loads the profile by refFeriasPerfil on first access. If Select fails the cache stays
        /// null, so the next access queries again.
        /// </summary>
        private FeriasPerfil GetPerfil()
        {
            if (_perfil != null) return _perfil;
            _perfil = new FeriasPerfil(this.Database);
            if (_perfil.Select(refFeriasPerfil) == false) _perfil = null;
            return _perfil;
        }
        private void SetPerfil(FeriasPerfil value)
        {
            // A null profile is stored as reference 0.
            if (value == null) refFeriasPerfil = 0;
            else refFeriasPerfil = value.FeriasPerfilID;
        }
        public override long refFeriasPerfil
        {
            get { return base.refFeriasPerfil; }
            set { base.refFeriasPerfil = value; _perfil = null; }
        }

        public Errors Error;
        public Ferias(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            // This goes through the override below, which also clears the profile cache.
            this.refFeriasPerfil = 0;
            this.Nome = "";
            this.Inicio = QuabeLor.Types.MioTime.Now;
            this.Fim = QuabeLor.Types.MioTime.Now;
        }

        /// <summary>
        /// Shallow copy: the clone shares the cached _perfil object with the original.
        /// </summary>
        public new Ferias Clone() { return (Ferias)this.MemberwiseClone(); }

        public bool Equals(Ferias ferias)
        {
            if (ferias == null) return false;
            return ferias.FeriasID == this.FeriasID;
        }

        public bool IsFerias(DateTime data)
        {
            // Both ends are inclusive: a date that compares as equal (0) to Inicio or to Fim
            // passes the >= 0 test.
            return MioCompare.Dates(this.Inicio, data) >= 0 && MioCompare.Dates(data, this.Fim) >= 0;
        }

        public override string ErrorMsg() { return this.ErrorMsg(Error); }

        public enum Errors
        {
            none,
            NomeNull,
            PerfilNull,
            DatasNull,
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return Strings.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.PerfilNull:
                    return Strings.MioResources.Tem_de_escolher_um_perfil;
                case Errors.DatasNull:
                    return Strings.MioResources.A_data_de_fim_tem_de_ser_maior_que_a_data_de_inicio;
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }
        public override bool CanUpdate()
        {
            // Each check runs only while no error is set. With an empty name and no profile, only
            // NomeNull is reported. The Perfil check loads from the database when the profile is
            // not cached.
            this.Error = Errors.none;

            if (this.NoError)
                if (this.Nome.Length == 0)
                    this.Error = Errors.NomeNull;
            if (NoError)
                if (this.Perfil == null)
                    this.Error = Errors.PerfilNull;
            // Equal start and end dates pass, so a one-day period is valid.
            if (NoError)
                if (this.Fim < this.Inicio)
                    this.Error = Errors.DatasNull;

            return this.NoError;
        }
        public override bool CanDelete()
        {
            this.Error = Errors.none;

            return this.NoError;
        }

        public DatePeriod AsDatePeriod()
        {
            return new DatePeriod(this.Inicio, this.Fim);
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        { return new FeriasList(this.Database); }

        public override string DisplayName { get { return Nome; } }
    }
}
