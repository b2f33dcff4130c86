using System;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using SIGEWebService.DataClasses;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Notas e faltas de uma disciplina.
    /// </summary>
    public class WSNotasDisciplinas
    {
        #region Construtores

        public WSNotasDisciplinas()
        {
        }

        #endregion

        #region Propriedades do objecto

        /// <summary>
        /// Disciplina
        /// </summary>
        private WSDisciplina _Disciplina;

        /// <summary>
        /// Disciplina
        /// </summary>
        public WSDisciplina Disciplina
        {
            get { return _Disciplina; }
            set { _Disciplina = value; }
        }

        /// <summary>
        /// PrimeiroPeriodo
        /// </summary>
        public Int32 FJPrimeiroPeriodo { get; set; }

        /// <summary>
        /// Segundo
        /// </summary>
        public Int32 FJSegundoPeriodo { get; set; }

        /// <summary>
        /// Terceiro
        /// </summary>
        public Int32 FJTerceiroPeriodo { get; set; }

        /// <summary>
        /// Falta Injustificada
        /// 1 Periodo
        /// </summary>
        public Int32 FIPrimeiroPeriodo { get; set; }

        /// <summary>
        /// Falta Injustificada
        /// 2 Periodo
        /// </summary>
        public Int32 FISegundoPeriodo { get; set; }

        /// <summary>
        /// Falta Injustificada
        /// 3 Periodo
        /// </summary>
        public Int32 FITerceiroPeriodo { get; set; }
        
        /// <summary>
        /// Grades are strings, so a non-numeric grade can be carried as it stands.
        /// </summary>
        public string NotaPrimeiroPeriodo { get; set; }
        public string NotaSegundoPeriodo { get; set; }
        public string NotaTerceiroPeriodo { get; set; }

        #endregion

    }
}
