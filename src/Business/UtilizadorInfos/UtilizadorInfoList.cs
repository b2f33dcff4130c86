/*
 * Holds UtilizadorInfo rows loaded through the inherited Select queries. Each static factory
 * builds a list on the shared Sige3AppBase database, runs one query and calls
 * FilterByGestorProcesso before returning. That filter can narrow the list to users managed by the
 * signed-in operator, and it always drops users tied to admin or general operators. Index helpers
 * then locate items by linear search.
 */
using System;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Data;
using QuabeLor.Applications;
using QuabeLor.Types.Enums2;
using SecurityNS;

namespace QuabeLor.Business.UtilizadorInfos
{
	public class UtilizadorInfoList : tblUtilizadorInfoList<UtilizadorInfo>, IListWithID
	{

		public UtilizadorInfoList(Sige3Database db)
			: base(db)
		{

		}

		/// <summary>
		/// Gives the base list a new UtilizadorInfo bound to the database it is handed.
		/// </summary>
		protected override UtilizadorInfo CreateItem(Sige3Database database)
		{
			return new UtilizadorInfo(database);
		}

		/// <summary>
		/// The manager filter runs only when there is an operator with a linked Utilizador, that
		/// operator lacks the VerTodosOsUtilizadores permission, and the
		/// FiltraUtilizadoresPorGestorProcesso parameter is on. For example, if the current
		/// Utilizador ID is 7, items with refGestorConta 7 stay and items with 0 or 9 are removed.
		/// </summary>
		public void FilterByGestorProcesso()
		{
			if(MioApplication.Operador != null)
			{
				if (MioApplication.Operador.Utilizador != null)
				{
					if (!Sige3AppBase.CheckSecurity(Securities.Utilizadores.VerTodosOsUtilizadores))
					{
						if (MioApplication.SIGE.Gestor.Params.FiltraUtilizadoresPorGestorProcesso)
						{
							//Remover
							this.RemoveAll(p => p.refGestorConta != MioApplication.Operador.Utilizador.ID);
						}

					}			
				}
			}

			// This step runs whatever the permission or setting. It makes one RemoveAll pass over
			// the list for each admin or general operator. An operator whose refUtilizador matches
			// no item removes nothing.
			var operadorList = OperadorList.GetAll().FindAll(p => p.OperadorAdmin || p.OperadorGeral);

			foreach (var dep in operadorList)
				this.RemoveAll(p => p.ID == dep.refUtilizador);
		}

		public static UtilizadorInfoList GetByGrupoTurma(long GrupoID, long TurmaID, long establecimento,
			long refRegime, long cicloID, long Ano, bool SemTurma)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);

			// The arguments are passed straight through, together with the current academic year
			// from Sige3AppBase.
			l.Select(GrupoID, TurmaID, SemTurma, establecimento, refRegime, cicloID, Ano, 0, false, true, Sige3AppBase.AnoLectivoID);
		
			//Filtro Gestor Processo
			l.FilterByGestorProcesso();

			return l;
		}

		public static UtilizadorInfoList GetByUserSemBiometria(long EntidadeID)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);

			l.SelectByUserSemBiometria(EntidadeID, Sige3AppBase.AnoLectivoID);
			
			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	

			return l;
		}

		public static UtilizadorInfoList GetAll()
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			// This differs from GetComCartao only in the ninth argument, which is false here and
			// true there.
			l.Select(0, 0, false, 0, 0, 0, 0, 0, false, true, Sige3AppBase.AnoLectivoID);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();			

			return l;
		}

		public static UtilizadorInfoList GetComCartao()
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			l.Select(0, 0, false, 0, 0, 0, 0, 0, true, true, Sige3AppBase.AnoLectivoID);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();

			return l;

		}

		public static UtilizadorInfoList GetComCartaoByTipo(UtilizadorGrupoTipos tipo)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			// The group type goes in the eighth argument as an Int32, combined with the same
			// ninth-argument flag that GetComCartao sets.
			l.Select(0, 0, false, 0, 0, 0, 0, (Int32)tipo, true, true, Sige3AppBase.AnoLectivoID);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();			

			return l;
		}

		public static UtilizadorInfoList GetByGrupoTipo(UtilizadorGrupoTipos tipo)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			l.Select(0, 0, false, 0, 0, 0, 0, (Int32)tipo, false, true, Sige3AppBase.AnoLectivoID);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	

			return l;
		}

		public static UtilizadorInfoList GetByNotGrupoTipo(UtilizadorGrupoTipos tipo)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			// This matches GetByGrupoTipo except that the tenth argument is false.
			l.Select(0, 0, false, 0, 0, 0, 0, (Int32)tipo, false, false, Sige3AppBase.AnoLectivoID);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	

			return l;
		}

		public static UtilizadorInfoList GetByExUtilizadores(long EntidadeID)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			// This query takes no academic year, unlike the Select calls above.
			l.SelectByExUtilizadores(EntidadeID);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	

			return l;
		}

		public static UtilizadorInfoList SelectByEntidadeAnolectivo(long EntidadeID, long AnoLectivoID)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			// This uses the caller's AnoLectivoID rather than Sige3AppBase.AnoLectivoID.
			l.SelectRowByEntidadeAnolectivo(EntidadeID, AnoLectivoID);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	

			return l;
		}

		public static UtilizadorInfoList GetAllAll(bool isBiometria = false)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			l.SelectAll();

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	
			
			return l;
		}

		public static UtilizadorInfoList GetByGrupo(long id)
		{
            // The start and end log entries enclose both the query and the filter.
            MioApplicationBase.Log("Start GetByGrupo");
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			l.SelectAllByGrupo(id);

			//Filtro Gestor Processo
			l.FilterByGestorProcesso();

            MioApplicationBase.Log("End GetByGrupo");
			return l;
		}

		public static UtilizadorInfoList GetByTipo(UtilizadorTipos tipo)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			l.SelectByUserTipo((Int32)tipo);
			
			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	

			return l;
		}

		public static UtilizadorInfoList GetByEstado(UtilizadorEstados estado)
		{
			UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
			l.SelectByUserEstado((Int32)estado);
			
			//Filtro Gestor Processo
			l.FilterByGestorProcesso();	

			return l;
		}


        public static UtilizadorInfoList GetByLocal(long localid, long pontoid, bool isBiometria = false)
		{
            UtilizadorInfoList l = new UtilizadorInfoList(Sige3AppBase.Database);
            l.SelectAllByLocalPonto(localid, pontoid);

			//Filtro Gestor Processo
			
			l.FilterByGestorProcesso();	

			return l;
		}


		/// <summary>
		/// Calls SetAccessGroupsToString on each item's Utilizador, so every item must have a
		/// non-null Utilizador.
		/// </summary>
		private void FillRegras()
		{
			foreach (UtilizadorInfo userInfo in this)
				userInfo.Utilizador.SetAccessGroupsToString();
		}

		/// <summary>
		/// Returns the position of the first item whose Processo equals p, as a long, or -1 if none
		/// matches. For example, with Processo values 10, 20, 20, an input of 20 returns 1.
		/// </summary>
		public long IndexOfProcesso(long p)
		{
			
			for(Int32 i = 0; i < this.Count; i++)
			{
				if(this[i].Processo == p)
					return i;			
			}
			return -1;
		}

		/// <summary>
		/// Matches on UtilizadorID, not ID, and returns the first hit or -1.
		/// </summary>
		public Int32 IndexOfID(long ID)
		{
			for (Int32 i = 0; i < this.Count; i++)
			{
				if (this[i].UtilizadorID == ID)
					return i;
			}
			return -1;
		}	
	}
}
