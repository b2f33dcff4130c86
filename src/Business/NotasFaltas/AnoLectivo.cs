/*
 * Models an academic year (AnoLectivo) with a name, a calendar year, overall start and end dates,
 * renewal and enrolment windows, and a single active flag. Insert and Update first validate
 * through CanUpdate, then run AlterActivo so that at most one academic year stays active, and only
 * then write the row. Validation stops at the first rule that fails and records it in Error, which
 * ErrorMsg maps to a resource message. The static helpers read the whole table and pick a year by
 * its Ano value, its active flag or its place in the ordering.
 */
#region Referências

using Microsoft.VisualBasic;
using System;
using System.Linq;

using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
#endregion

namespace QuabeLor.Business.NotasFaltas
{
    public class AnoLectivo : QuabeLor.Data.Sige3.tblAnoLectivo
    {
        #region Variáveis locais

        public enum Errors : int { none, AnoRepetido, NomeNull, DataInicioMaiorDataFim, DataInicioRenMaiorDataFim, DataInicioInsMaiorDataFim, ExisteSubreposicao, ActivoError, UtilizadoresError }
        // Última msg de erro
        public Errors Error;

        #endregion

        public AnoLectivo(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = (long)0;
            PC = (long)0;

            // All six dates start equal to the current time, so every start/end pair begins with
            // the same value until the caller sets it.
            Inicio = DateTime.Now;
            Fim = DateTime.Now;
            RenovacaoActividadeInicio = DateTime.Now;
            RenovacaoActividadeFim = DateTime.Now;
            IncricaoActividadeInicio = DateTime.Now;
            IncricaoActividadeFim = DateTime.Now;
        }

        #region Métodos

        public AnoLectivo Clone()
        {
            return (AnoLectivo)this.MemberwiseClone();
        }

        /// <summary>
        /// Runs before every insert or update. It loads all other academic years; if this one is
        /// inactive and no other is active, it is promoted to active. If this one is active, every
        /// other active year is cleared and saved at once, before this row is written.
        /// </summary>
        private void AlterActivo()
        {
            // remove todos os activos
            QuabeLor.Business.NotasFaltas.AnoLectivoList lst = new AnoLectivoList(Sige3AppBase.Database);
            lst.SelectAll();

            // retira-se a si próprio
            lst.RemoveAll(p => p.ID == this.ID);

            // Se este regsito for activo, sera retirado, na proxima insercao o activo sera outros
            if (Activo == false)
            {
                /*
                 * E se este ano não for activo
                 * 
                 * Verificar se exites em algum, ano laborativo
                 * 
                 * 1º - Caso não haja <registo> activo colocar este ano como activo
                 * 2º - Caso tenha caixa de dialogo a perguntar que quer criar um ano sem estar activo
                 * 3º - Caso esteja no wizard colocar este ano activo avisar do procedimento!? 
                 * 
                 *  --> optei pela 1º opção
                 */

                if (!lst.ExisteActivo()) Activo = true;
            }
            else
            {
                // remove todos os activos anteriores
                lst.RemoveActivos();
            }
        }

        /// <summary>
        /// Returns 0 without touching the database when validation fails, so callers treat 0 as
        /// "not inserted" and read ErrorMsg for the reason.
        /// </summary>
        public override long Insert()
        {
            if (!CanUpdate()) return 0;
            AlterActivo();
            return base.Insert();
        }

        /// <summary>
        /// Same order as Insert: validate, settle the active flag, then write with UpdateRow; false
        /// means validation failed.
        /// </summary>
        public override bool Update()
        {
            if (!CanUpdate()) return false;
            AlterActivo();
            return base.UpdateRow();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadoresError: return Strings.MioResources.Ano_lectivo_com_utilizadores;
                case Errors.ActivoError: return Strings.MioResources.Nao_pode_apagar_ano_lectivo_activo;
                case Errors.AnoRepetido: return Strings.MioResources.Já_existe_este_ano_configurado;
                case Errors.NomeNull: return Strings.MioResources.É_necessário_preencher_o_nome;
                case Errors.ExisteSubreposicao: return Strings.MioResources.Existe_sobreposicao_de_datas;
                case Errors.DataInicioMaiorDataFim: return Strings.MioResources.DataInicioMaiorDataFim;
                case Errors.DataInicioRenMaiorDataFim: return Strings.MioResources.A_data_de_renovacao_inicial_e_maior_que_a_final;
                case Errors.DataInicioInsMaiorDataFim: return Strings.MioResources.A_data_de_inscricao_inicial_e_maior_que_a_final;
                default: return "";
            }
        }

        public string InicioAsStr { get { return QuabeLor.MioConv.DateToStr(Inicio, ""); } }
        public string FimAsStr { get { return QuabeLor.MioConv.DateToStr(Fim, ""); } }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        /// <summary>
        /// Each check runs only while no earlier one has failed, so the error reported is the first
        /// rule broken, in the order written here.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // These two rules apply only when the record is being saved with its deleted flag set.
            // They repeat the CanDelete rules for a soft delete done through an update.
            if (NoError && deleted == QuabeLor.Data.Deleteds.Deleted && Activo) Error = Errors.ActivoError;
            if (NoError && deleted == QuabeLor.Data.Deleteds.Deleted && ExistemUtilizadores()) Error = Errors.UtilizadoresError;
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
            if (NoError && ExisteAnoLectivo()) Error = Errors.AnoRepetido;
            if (NoError && ExisteSubreposicao()) Error = Errors.ExisteSubreposicao;
            // MioCompare.Dates(Fim, Inicio) > 0 is treated as start after end; the same
            // convention applies to the next two checks.
            if (NoError && QuabeLor.MioCompare.Dates(Fim, Inicio) > 0) Error = Errors.DataInicioMaiorDataFim;
            if (NoError && QuabeLor.MioCompare.Dates(RenovacaoActividadeFim, RenovacaoActividadeInicio) > 0) Error = Errors.DataInicioRenMaiorDataFim;
            if (NoError && QuabeLor.MioCompare.Dates(IncricaoActividadeFim, IncricaoActividadeInicio) > 0) Error = Errors.DataInicioInsMaiorDataFim;
            return NoError;
        }


        /// <summary>
        /// Asks the properties provider for a count of students in this academic year by ID. A null
        /// or DBNull result counts as none, and any other value is cast to long and compared with
        /// zero.
        /// </summary>
        private bool ExistemUtilizadores()
        {
            object o = Sige3AppBase.Database.PropertiesProvider.ExistemAlunosAnoLectivo(ID);
            if (o == null || o == DBNull.Value) return false;

            return (long)o > 0;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            if (NoError && Activo) Error = Errors.ActivoError;
            if (NoError && ExistemUtilizadores()) Error = Errors.UtilizadoresError;
            return NoError;
        }

        /// <summary>
        /// Two academic years may not share the same Ano value; the record itself is skipped by ID,
        /// so saving an existing year again does not count as a clash.
        /// </summary>
        private bool ExisteAnoLectivo()
        {
            AnoLectivoList lista = new AnoLectivoList(Sige3AppBase.Database);
            lista.SelectAll();

            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].Ano == this.Ano && lista[i].ID != this.ID)
                    return true;
            }
            return false;
        }
        private bool ExisteSubreposicao()
        {
            AnoLectivoList lista = new AnoLectivoList(Sige3AppBase.Database);
            lista.SelectAll();

            for (int i = 0; i < lista.Count; i++)
            {
                // Two ranges overlap when the other starts on or before this end and ends on or
                // after this start, so touching ranges count. For example, 1 Sep 2023–31 Aug 2024
                // clashes with one starting 31 Aug 2024.
                if (lista[i].Inicio <= Fim && lista[i].Fim >= Inicio && lista[i].ID != ID)
                    return true;
            }
            return false;
        }

        #endregion

        #region Static

        public static AnoLectivo GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            AnoLectivo anoLectivo = new AnoLectivo(db);
            if (!anoLectivo.Select(ID))
                return null;
            else
                return anoLectivo;
        }
        /// <summary>
        /// After the descending sort by Ano, the first active entry is the active year with the
        /// highest Ano; null when the table is empty or none is active.
        /// </summary>
        public static AnoLectivo GetLastActivo()
        {
            AnoLectivoList list = new AnoLectivoList(Sige3AppBase.Database);
            list.SelectAll();
            if (list.Count == 0)
                return null;

            list.Sort(ComparaAnos);
            var lsLectivos = list.FindAll(an => an.Activo);
            if (lsLectivos.Count == 0)
                return null;

            return lsLectivos[0];
        }
        /// <summary>
        /// Returns the year with the highest Ano value, or null when there are none.
        /// </summary>
        public static AnoLectivo GetLast()
        {
            AnoLectivoList list = new AnoLectivoList(Sige3AppBase.Database);
            list.SelectAll();
            if (list.Count == 0)
                return null;

            list.Sort(ComparaAnos);
            return list[0];
        }
        /// <summary>
        /// Sorts in descending order of Ano: for a1.Ano 2022 and a2.Ano 2024 the result is 2, so a1
        /// is placed after a2 and the list reads 2024, 2022.
        /// </summary>
        private static int ComparaAnos(AnoLectivo a1, AnoLectivo a2)
        {
            return a2.Ano - a1.Ano;
        }
        /// <summary>
        /// Unlike GetLastActivo, this asks the list for active rows directly and takes the first
        /// one returned, without sorting.
        /// </summary>
        public static AnoLectivo GetActivo()
        {
            AnoLectivoList list = new AnoLectivoList(Sige3AppBase.Database);
            list.SelectByActivo();
            if (list.Count == 0)
                return null;

            return list[0];
        }
        public long GetNextAnoLectivoID()
        {
            AnoLectivo al = GetNextAnoLectivo();
            if (al == null)
                return 0;
            else
                return al.ID;
        }
        public AnoLectivo GetNextAnoLectivo()
        {
            AnoLectivoList lista = new AnoLectivoList(Sige3AppBase.Database);
            lista.SelectAll();
            if (lista.Count == 0)
                return null;

            lista.Sort(ComparaAnos);
            // Reversing the descending sort gives ascending Ano, so the entry after this one is
            // the next later year; null when this year is missing from the list or is already the
            // latest.
            lista.Reverse();

            int i = lista.IndexOf(this);
            if (i == -1)
                return null;
            else if ((lista.Count - 1) == i)
                return null;
            else
                return lista[i + 1];
        }

        #endregion

        #region IDBUserEntity Members

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new AnoLectivoList(Database);
        }

        #endregion

        #region IUniqueEntity Members

        public override string DisplayName
        {
            get { return Nome; }
        }

        #endregion
        /// <summary>
        /// Gives the ID of the active academic year, or 0 when there is none.
        /// </summary>
        internal static long GetActual()
        {
            var anoLectivo = AnoLectivo.GetActivo();
            if (anoLectivo != null)
                return anoLectivo.ID;
            else
                return 0;
        }

        /// <summary>
        /// Creates a default active academic year named from the Geral resource, for the current
        /// calendar year, running from now to fifty years ahead. Insert still runs full validation
        /// and AlterActivo. It then stores the config parameter EscondeAnoLectivo as "true",
        /// updating the existing parameter or creating it.
        /// </summary>
        internal static void RegistarPorDefeito()
        {
            AnoLectivo al = new AnoLectivo(Sige3AppBase.Database);
            al.Nome = Strings.MioResources.Geral;
            al.Inicio = DateTime.Now;
            al.Fim = DateTime.Now.AddYears(50);
            al.Activo = true;
            al.Ano = DateTime.Now.Year;
            al.Insert();

            // escode o combo de anos lectivos
            QuabeLor.BusinessLayer.Config.ConfigParam p = QuabeLor.BusinessLayer.Config.ConfigParamList.GetByChave("EscondeAnoLectivo");
            if (p == null)
                p = new QuabeLor.BusinessLayer.Config.ConfigParam(Sige3AppBase.Database);
            p.Chave = "EscondeAnoLectivo";
            p.Valor = "true";
            p.UpdateOrInsert();
        }
    }
}
