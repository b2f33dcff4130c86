/*
 * Wraps a school-year entity for the web service. Every property setter writes straight to the
 * wrapped AnoLectivo, so a deserialized instance carries the client's values.
 */
using System;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Logs;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Turmas;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSAnoLectivo : SIGEWebService.EntityWrapper<AnoLectivo>
    {
        /// <summary>
        /// Creates a fresh entity on the shared application database so the setters always have a
        /// target.
        /// </summary>
        public WSAnoLectivo()
        {
            Entity = new AnoLectivo(Sige3AppBase.Database);
        }
        public WSAnoLectivo(AnoLectivo anoLectivo) : base(anoLectivo)
        {
        }
        public bool Activo   { get { return Entity.Activo; } set { Entity.Activo = value; } }

        public int Ano { get { return Entity.Ano; } set { Entity.Ano = value; } }
        public string ExternalID { get { return Entity.ExternalID; } set { Entity.ExternalID = value; } }
        public DateTime Fim { get { return Entity.Fim; } set { Entity.Fim = value; } }
        public DateTime Inicio { get { return Entity.Inicio; } set { Entity.Inicio = value; } }
        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }


    }
}
