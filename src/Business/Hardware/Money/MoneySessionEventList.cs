/*
 * Keeps the money-session events of one session in memory and records new ones. SelectBySession
 * clears the list and loads rows for the session's ID. Lookups and Contains compare events by ID,
 * not by reference. Add turns a device reading into an event, saves it through the
 * application-wide save call, logs it and then appends it here.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Business.Hardware.Money
{
	/// <summary>
	/// Typed list over the generated event table list; CreateItem is the factory the base class
	/// uses to build each row object.
	/// </summary>
	public class MoneySessionEventList : QuabeLor.Data.Sige3.tblMoneySessionEventList<MoneySessionEvent>
	{
		#region ----------------------------------- C O N S T R U T O R E S ----------------------------------

		public MoneySessionEventList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

		protected override MoneySessionEvent CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new MoneySessionEvent(database);
		}

		#endregion ----------------------------------- C O N S T R U T O R E S ----------------------------------
		
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		
		/// <summary>
		/// Copies each element into a new object list, so adding to or removing from that list does
		/// not change this one.
		/// </summary>
		private List<object> GetAsGeneric()
		{	
			List<object> list = new List<object>();
            
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy: the clone shares this list's fields and item
		/// objects rather than holding copies of them.
		/// </summary>
		public new MoneySessionEventList Clone()
		{
			return (MoneySessionEventList)this.MemberwiseClone();
		}

		/// <summary>
		/// Membership is by ID: a different event object with the same ID counts as present, and a
		/// null item never does.
		/// </summary>
		public bool Contains(MoneySessionEvent item)
		{
			return (this.IndexOf(item) != -1);
		}

		#region  ------------------------ Selecçoes

		public void SelectBySession(MoneySession session)
		{
			// Clearing first means a null session leaves the list empty rather than keeping rows
			// from an earlier selection.
			this.Clear();

			if (session == null) return;

			SelectRowByMoneySession(session.ID);
		}
		#endregion 

		#region  ------------------------ Indices de Pesquisa

		public int IndexOfID(long ID)
		{
			int index = -1;

			// Linear scan that stops at the first match, so with duplicate IDs the lowest index
			// wins; -1 when nothing matches or the list is empty.
			for (int i = 0; i < this.Count && index == -1; i++)
				if (this[i].ID == ID)
					index = i;

			return index;
		}

		public int IndexOf(MoneySessionEvent item)
		{
			if (item == null) return -1;

			return IndexOfID(item.ID);
		}
		#endregion 

		/// <summary>
		/// Returns a new list on db filled for the session, or empty when session is null.
		/// </summary>
		public static MoneySessionEventList SelectBySession(QuabeLor.Data.Sige3.Sige3Database db, MoneySession session)
		{
			MoneySessionEventList list = new MoneySessionEventList(db);
			list.SelectBySession(session);
			return list;
		}

		public void Add(long Sessionid, QuabeLor.Hardware.HardwareTipos tipo, decimal total, decimal last)
		{
			Add(Sessionid, tipo, total, last, QuabeLor.Strings.MioResources.Carregamento);
			
		}

		public void Add(long Sessionid, QuabeLor.Hardware.HardwareTipos tipo, decimal total, decimal last, string descricao)
		{
			// The event is built on the application-wide database, not on the one this list was
			// created with.
			MoneySessionEvent evt = new MoneySessionEvent(QuabeLor.Sige3.Business.Sige3AppBase.Database);

			// Coin-type devices store the reading in Moedas and bill acceptors in Notas;
			// Multipayout, Multibox and any other type set neither. For example, BillAcceptor with
			// last 20 sets Notas to 20, and Valor to 20 as well.
			switch(tipo)
			{
				case QuabeLor.Hardware.HardwareTipos.INothing:
				case QuabeLor.Hardware.HardwareTipos.Dispenser:
				case QuabeLor.Hardware.HardwareTipos.INothingCounting:
				case QuabeLor.Hardware.HardwareTipos.Coinput:
				case QuabeLor.Hardware.HardwareTipos.DispenserCounting:
					evt.Moedas = last;
					break;
				
				case QuabeLor.Hardware.HardwareTipos.BillAcceptor:
				case QuabeLor.Hardware.HardwareTipos.BillAcceptorCounting:
					evt.Notas = last;
					break;
				
				case QuabeLor.Hardware.HardwareTipos.Multipayout:
				case QuabeLor.Hardware.HardwareTipos.Multibox:
					break;
			}
			
			evt.Descricao = descricao;
			evt.refMoneySession = Sessionid;
			evt.Valor = last;

			// The event is saved before it is logged and added to this list.
			QuabeLor.Sige3.Business.Sige3AppBase.GuardarCarregamentos(evt);

            QuabeLor.Debug.WriteLine(QuabeLor.Strings.MioResources.Session_ID + " " + Sessionid.ToString() + QuabeLor.Strings.MioResources.Valor + ": " + evt.Valor.ToString());
			
			this.Add(evt);
		}
	}
}
