using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios
{
    /// <summary>
    /// A report: its name, number, group, query and page layout.
    /// </summary>
    public class Relatorio : QuabeLor.Data.Sige3.rptRelatorio, IRelatorio
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public Relatorio(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// The report with that ID, or null when no row has it.
        /// </summary>
        public static Relatorio GetByID(Sige3Database db, long ID)
        {
            Relatorio relatorio = new Relatorio(db);
            if (!relatorio.Select(ID))
                return null;
            return relatorio;
        }

        /// <summary>
        /// Name (Designacao) of the report's group, or "" when it has none.
        /// </summary>
        public string GrupoRelatorioNome
        {
            get
            {
                GrupoRelatorios.GrupoRelatorio grupo = GrupoRelatorios.GrupoRelatorio.GetByID(this.Database, refGrupoRelatorio);
                return grupo == null ? "" : grupo.Designacao;
            }
        }

        public override string ErrorMsg()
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

        public override IDBEntityListBase GetListInstance()
        {
            return new RelatorioList(this.Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }
}
