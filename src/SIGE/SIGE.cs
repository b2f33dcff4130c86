using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.SIGE
{
    /// <summary>
    /// Entry point to the settings of each area of the system (MioApplication.SIGE) and to the
    /// application's database and clock. Every access builds a new area object; the areas read the
    /// current configuration.
    /// </summary>
    public class SIGE
    {
        public QuabeLor.Business.SIGE3.Params.Params Params
        {
            get { return new QuabeLor.Business.SIGE3.Params.Params(); }
        }

        public QuabeLor.Business.SIGE3.Sistema.Sistema Sistema
        {
            get { return new QuabeLor.Business.SIGE3.Sistema.Sistema(); }
        }

        public QuabeLor.SIGE.POS.POS POS
        {
            get { return new QuabeLor.SIGE.POS.POS(); }
        }

        public QuabeLor.SIGE.Facturacao.Facturacao Facturacao
        {
            get { return new QuabeLor.SIGE.Facturacao.Facturacao(); }
        }

        public QuabeLor.SIGE.Gestor.Gestor Gestor
        {
            get { return new QuabeLor.SIGE.Gestor.Gestor(); }
        }

        public QuabeLor.SIGE.Porteiro.Porteiro Porteiro
        {
            get { return new QuabeLor.SIGE.Porteiro.Porteiro(); }
        }

        public QuabeLor.Business.SIGE3.Refeitorio.Refeitorio Refeitorio
        {
            get { return new QuabeLor.Business.SIGE3.Refeitorio.Refeitorio(); }
        }

        public QuabeLor.Business.SIGE3.Web.Web Web
        {
            get { return new QuabeLor.Business.SIGE3.Web.Web(); }
        }

        public QuabeLor.SIGE.Autocarro.Autocarro Autocarro
        {
            get { return new QuabeLor.SIGE.Autocarro.Autocarro(); }
        }

        public QuabeLor.SIGE.ServerSIGE.ServerSIGE ServerSIGE
        {
            get { return new QuabeLor.SIGE.ServerSIGE.ServerSIGE(); }
        }

        public Sige3Database Database
        {
            get { return Sige3AppBase.Database; }
        }

        /// <summary>
        /// The database's clock.
        /// </summary>
        public DateTime Now
        {
            get { return Sige3AppBase.Now; }
        }
    }
}
