/*
 * Defines a plain in-memory terminal entry (a name, a refeitorio ID and a type) and a list of them
 * that can be handed out as plain objects.
 */
using System.Collections.Generic;

namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
	public class RefeitorioTerminal
	{
		public enum Tipos
		{
			Seleccionar = -1000,
			Ethernet = 1,
			CAN = 2
		}

		private long _Refeitorio;
		private string _Nome;
		private Tipos _tipo;

		public RefeitorioTerminal(string Nome, long Refeitorio, Tipos tipo)
		{
			_Nome = Nome;
			_tipo = tipo;
			_Refeitorio = Refeitorio;
		}

		public long Refeitorio
		{
			get { return _Refeitorio; }
			set { _Refeitorio = value; }
		}

		public string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		/// <summary>
		/// Gives the enum member's name; for example, Tipos.CAN gives "CAN". There is no setter, so
		/// the type is fixed at construction.
		/// </summary>
		public string Tipo
		{
			get { return _tipo.ToString(); }
		}
	}

	public class RefeitorioTerminalList : List<RefeitorioTerminal>
	{
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		
		private List<object> GetAsGeneric()
		{
			List<object> genList = new List<object>();
			for (int i = 0; i < Count; i++)
				genList.Add(this[i]);
			
			return genList;
		}

		public void SelectAll()
		{
		}
	}
}
