/*
 * Link row between an operator and a posto that holds refOperador and refPosto and lazily resolves
 * each into a cached object. Setting either ID clears its cache, so the next read reloads by the
 * new ID. Validation has no failing case: CanUpdate and CanDelete reset Error and return true.
 */
using QuabeLor.Applications;
using BusinessLayer.ViewModels;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor;
using QuabeLor.Business.Config;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.Business.Config.Operadores.Postos
{
	public class OperadorPosto : QuabeLor.Data.Sige3.corOperadorPosto
	{
		private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
		private Operador _operador;

		public Errors Error = Errors.none;
		/// <summary>
		/// The only member is none, so Error cannot signal a failure for this entity.
		/// </summary>
		public enum Errors
		{
			none,
		}
		
		public OperadorPosto(QuabeLor.Data.Sige3.Sige3Database db)
		:base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = MioTime.Now;
			USR = 0;
			PC = 0;
		}

		#region Propriedades
		
        public Posto Posto
        {
            get
            {
                // Loaded by refPosto on first read; if the lookup yields null, it is tried again
                // on every read.
                if (_posto == null) _posto = Posto.Select(Database, refPosto);
                return _posto;
            }
            set
            {
                // The setter writes only the ID, and the refPosto override clears the cache, so
                // the assigned object is not kept and the next read reloads it by PostoID.
                if (value == null) refPosto = 0;
                else refPosto = value.PostoID;
            }
        }

         public override long refPosto
        {
            get{return base.refPosto;}
            set 
            {
                base.refPosto = value;
                _posto = null;
            }
        }

        public string PostoNome
        {
            get
            {
                if (Posto == null) return "";
                return Posto.Nome;
            }
        }
		
		public Operador Operador
		{
			get
			{
				// Same lazy pattern as Posto: a null from Operador.Select leaves the cache empty,
				// so the lookup repeats on the next read.
				if (_operador == null) _operador = Operador.Select(Database, refOperador);
				return _operador;
			}
			set
			{
				if (value == null) refOperador = 0;
				else refOperador = value.OperadorID;
			}
		}
		
		public override long refOperador
		{
			get{return base.refOperador;}
			set 
			{
				base.refOperador = value;
				_operador = null;
			}
		}

		#endregion
		
		public OperadorPosto Clone()
		{
			return (OperadorPosto) MemberwiseClone();
		}
		
		public bool Equals(OperadorPosto item)
		{
			if (item == null) return false;
			return item.ID == ID;
		}
		
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
			}
			return "";
		}
			
		public override bool NoError
		{
			get {return Error == Errors.none;}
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
		
		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new OperadorPostoList(Database);
		}
		
		public override string DisplayName
		{
			get {return "";}
		}
	}
}
