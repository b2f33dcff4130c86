/*
 * Bundles the data for one access group: its ID, a name, a schedule count with an array of
 * schedule IDs, a BUtilizadorAcessoTerminalList and a BPerfilAcesso. All are set by the
 * constructor and can be replaced through setters. AcessGroupList is a plain List of these groups
 * with no added behavior.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Biometria.Terminais
{
	public class AcessGroup
	{
		#region Atributos
		private long _grupoID;
		private int _shedules;
		private int[] _shedid;
		private string _nome;
		private BUtilizadorAcessoTerminalList _lista;
		private BPerfilAcesso _pa;
		#endregion

		#region Construtor
		public AcessGroup(Int64 GrupoID, int shedules, int[] shedid, string nome, BUtilizadorAcessoTerminalList lista, BPerfilAcesso pa)
		{
			_nome = nome;
			_grupoID = GrupoID;
			_shedules = shedules;
			// The array is stored as passed, so the caller's later changes show through SeduleIDs,
			// and nothing ties its length to shedules.
			_shedid = shedid;
			_lista = lista;
			_pa = pa;
		}
    #endregion
		#region Propriedades

	public Int64	GrupoID
	{
		get {
			return _grupoID;
		}
		set {
			_grupoID = value;
		}
	}

	public int Shedules
	{
		get {
			return _shedules;
		}
		set {
			_shedules = value;
		}
	}

	public int[] SeduleIDs
	{
		get {
			return _shedid;
		}
		set {
			_shedid = value;
		}
	}

	public string Nome
	{
		get {
			return _nome;
		}
		set {
			_nome = value;
		}
	}

	public BUtilizadorAcessoTerminalList Lista
	{
		get {
			return _lista;
		}
		set {
			_lista = value;
		}
	}	
    
	public BPerfilAcesso PerfilAcesso
	{
		get {
			return _pa;
		}
		set {
			_pa = value;
		}
	}			

		#endregion

	}

	//Coleção de objectos
	public class AcessGroupList : List<AcessGroup>
	{
		public AcessGroupList()
		{
		}
	}
}
