/*
 * Defines a pending sale record tied to a document line, with a start and end window, a quantity,
 * and a lazily built business wrapper and delivery list. A new record starts undeleted, with zero
 * user, PC, line and quantity. AddBus fills one from a line's bus period and inserts it. The error
 * enum has only the none value, so the update and delete checks never block a write.
 */
using System;
using System.Data;
using QuabeLor;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.VendasPendentes;
using QuabeLor.Business.VendasPendentes;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Pendentes.Vendas
{
	/// <summary>
	/// Business Class
	/// </summary>
	public class VendaPendente : tblVendaPendente, ItblVendaPendente
	{
		
		/// <summary>
		/// Built on the first GetBusiness call around this instance and reused on every later call.
		/// </summary>
		private VendaPendenteBusiness _business = null;
		
		/// <summary>
		/// Loaded from the database by GetEntregas the first time it is read, then kept for the
		/// object's lifetime without being reloaded.
		/// </summary>
		VendaPendenteEntregaList _entregas;
		
		/// <summary>
		/// Held only in this field and starts at 0; nothing outside the property reads or writes
		/// it.
		/// </summary>
		private int _prioridade = 0;
		
		public VendaPendente.Errors Error;

		public VendaPendente(Sige3Database db) : base(db)
		{
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.refDocumentoLinha = 0;
            this.Quant = 0;
            
		}
		#region -- Business Methods ------------
		
		public VendaPendenteBusinessBase GetBusiness()
		{
			if (_business == null)
				_business = new VendaPendenteBusiness(this);
			return _business;
		}
		
		#endregion -----------------------------

		
		#region -- Custom Fields ---------------		
		
		public VendaPendenteEntregaList Entregas
		{
			get {  return GetEntregas(); }
		}
		private VendaPendenteEntregaList GetEntregas()
		{
			if (_entregas != null)
				return _entregas;
			
			_entregas = VendaPendenteEntregaList.GetByVendaPendente( this );
			return _entregas;
		}
		

		public bool QuantInfinita { get { return QuantInfinta;} set { QuantInfinta = value; }}
		public int Prioridade
        {
			get { return _prioridade;}
            set { _prioridade = value; }
        }

        #endregion -- Custom Fields ---------------		
		#region -- Copy methods ---------------		
        public VendaPendente Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares the cached business
            // wrapper and delivery list with this object.
            return (VendaPendente)this.MemberwiseClone();
        }

		public bool Equals(VendaPendente obj)
		{
			if( obj == null) return false;
			// Equality depends on ID alone, not on any other field values.
			return( obj.ID == ID);
		}
		#endregion
		
		#region -- Update/Insert Errors ---------------
		public enum Errors
		{
			none
			
		}
	
		
		public override string ErrorMsg()
		{
			return ErrorMsg( Error );
		}
		
		public string ErrorMsg( VendaPendente.Errors error )
		{
			switch( error )
			{
				case VendaPendente.Errors.none:
					return "";
				
			}
			return "";
		}
		
		public override bool NoError
		{
			get { return Error == VendaPendente.Errors.none; }
			
		}
		#endregion 
		#region -- Validate methods -------------
		/// <summary>
		/// Error is reset to none, and none is the only value, so this always returns true.
		/// </summary>
		public override bool CanUpdate()
		{			
			this.Error = VendaPendente.Errors.none;

            return this.NoError;
		}
		
		public override bool CanDelete()
		{
			this.Error = VendaPendente.Errors.none;
						
            return this.NoError;
		}
		#endregion -------------------------------
		#region -- Select and Search methods ---------------
		internal static VendaPendente GetByID(Sige3Database db, long ID)
		{
			VendaPendente b = new VendaPendente(db);
			if (!b.Select(ID)) b = null;
			return b;
		}
       
        #endregion // -- Find Functions ----

		#region -- Static Methods -------
		
		/// <summary>
		/// Example: a line whose bus period sells between two dates gets a record with Inicio and
		/// Fim set to those dates. Both limits are active and QuantInfinita is false, so quant is a
		/// real cap. The record is inserted at once.
		/// </summary>
		internal static void AddBus(DocumentoLinha line, DateTime dt, int quant)
		{
            var vpb = new VendaPendente(line.Database);
            vpb.refDocumentoLinha = line.ID;
            vpb.Quant = quant;

			var period = line.Business.GetBusPeriodo();
			
            vpb.Inicio = period.VendaInicio;
            vpb.Fim = period.VendaFim;
            vpb.InicioActivo = true;
            vpb.FimActivo = true;
            vpb.QuantInfinita = false;
            vpb.Insert();
		}
		
		#endregion
		
		#region -- Overrides --------
		
		public override IDBEntityListBase GetListInstance()
        {
            return new VendaPendenteList(this.Database) ;
        }
		
		public override string DisplayName
        {
            get { return ""; }
        }
        #endregion //  Overrides

	}
}
