/*
 * Row and list types for users with meals on a date, built on the tblUtilizadoresComRefeicoes base
 * classes. The static selects create a list on the application-wide Sige3AppBase.Database and pass
 * the filters plus the current AnoLectivoID to the base queries. FilterByRefeitorios can then
 * narrow the loaded rows to those allowed by canteen authorization.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Utils;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;

using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using System.Linq;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Turmas;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;

namespace QuabeLor.Business.UtilizadoresComRefeicoess
{
    public class UtilizadoresComRefeicoes:tblUtilizadoresComRefeicoes
    {
        public UtilizadoresComRefeicoes(Sige3Database db):base(db)
        {
        }

        /// <summary>
        /// Shallow copy through MemberwiseClone: reference-typed fields are shared with the
        /// original, not duplicated.
        /// </summary>
        public UtilizadoresComRefeicoes Clone()
        {
            return (UtilizadoresComRefeicoes)MemberwiseClone();
        }
    }
    public class UtilizadoresComRefeicoesList:tblUtilizadoresComRefeicoesList<UtilizadoresComRefeicoes>
    {
        public UtilizadoresComRefeicoesList(Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// Also shallow, so reference-typed fields of the list are shared with the original.
        /// </summary>
        public UtilizadoresComRefeicoesList Clone()
        {
            return (UtilizadoresComRefeicoesList)MemberwiseClone();
        }

        /// <summary>
        /// Makes the base list build UtilizadoresComRefeicoes rows bound to the given database.
        /// </summary>
        protected override UtilizadoresComRefeicoes CreateItem(Sige3Database database)
        {
            return new UtilizadoresComRefeicoes(database);
        }
        /// <summary>
        /// A null filter is sent as ID 0, and the IDs go to the base query as escalão, ano, turma,
        /// período, not in this method's parameter order.
        /// </summary>
        public static UtilizadoresComRefeicoesList Select(DateTime data, Ano ano, Turma turma, dbEscalao escalao, QuabeLor.Business.Produtos.Refeicoes.Periodo periodo)
        {
            var l = new UtilizadoresComRefeicoesList(Sige3AppBase.Database);
            l.Select(data,
                escalao==null?0:escalao.ID,
                ano==null?0:ano.ID,
                turma==null?0:turma.ID,
                periodo==null?0:periodo.ID,
                Sige3AppBase.AnoLectivoID);
            
            return l;
        }

        /// <summary>
        /// Same filter mapping as Select, against the base SelectConsumoSemMarcacao query.
        /// </summary>
        public static UtilizadoresComRefeicoesList SelectConsumoSemMarcacao(DateTime data, Ano ano, Turma turma, dbEscalao escalao, QuabeLor.Business.Produtos.Refeicoes.Periodo periodo)
        {
            var l = new UtilizadoresComRefeicoesList(Sige3AppBase.Database);
            l.SelectConsumoSemMarcacao(data,
                escalao == null ? 0 : escalao.ID,
                ano == null ? 0 : ano.ID,
                turma == null ? 0 : turma.ID,
                periodo == null ? 0 : periodo.ID,
                Sige3AppBase.AnoLectivoID);

            return l;
        }

        public void FilterByRefeitorios(RefeitorioList rl)
        {
            var ul = new UtilizadorList(Sige3AppBase.Database);
            ul.SelectAutorizadoRefeitorioByPosto(Sige3AppBase.Info.Computer);

            // Walks backwards so RemoveAt does not shift rows still to be visited. A row with a
            // canteen is kept only if that canteen's ID is in rl; a row without one only if its
            // user is authorized for this computer's posto.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if(this[i].refRefeitorio>0) //Se já tiver refeitório selecionado
                {
                    if (rl.IndexOfID(this[i].refRefeitorio) == -1)
                    { // se não tem autorizado remove
                        this.RemoveAt(i);
                        continue;
                    }
                }
                else { //Não tem refeitório
                    if(ul.IndexOfID(this[i].UtilizadorID)==-1)
                    {// se não tem autorizado remove
                        this.RemoveAt(i);
                        continue;
                    }

                }
            }
        }
    }
}
