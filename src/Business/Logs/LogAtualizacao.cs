/*
 * Logs forced-update requests, each with a Data timestamp and an Actualizado flag. The list can
 * load only the rows not yet applied, and SetActualizado marks every loaded row done, stamps the
 * time and saves each one. Validation always passes, and the lookup by key returns null when the
 * row is missing.
 */
using System;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Logs
{
    public class ForcaActualizacao : logForcaActualizacao
	{
		private UpdateTypes _updateType;
        public Errors Error;
		//constructor
		public ForcaActualizacao(Sige3Database db)
            : base(db)
		{
			deleted = Deleteds.NotDeleted;
			// Unlike the other log types, which use MioTime.Now, the creation timestamp here comes
			// from DateTime.Now.
			UPD = DateTime.Now;
			PC = 0;
            _updateType = UpdateTypes.None;
		}

        public override string DisplayName
        {
            // Appends Data.ToString() to a resource prefix, so the date format follows the current
            // culture.
            get { return MioResources.LogAtualizacao_ + this.Data.ToString(); }
        }

		public ForcaActualizacao Clone()
		{
			return (ForcaActualizacao)MemberwiseClone();
		}

		/// <summary>
		/// Left empty because this type caches no related objects that would need clearing before a
		/// reload.
		/// </summary>
		protected override void ClearPointers()
		{
		}

		//lists
        public override IDBEntityListBase GetListInstance()
        {
            return new ForcaActualizacaoList(this.Database);
        }

		//errors
		public override string ErrorMsg() 
		{
			return ErrorMsg(Error);  
		}

		public string ErrorMsg(Errors error) 
		{
			switch (error)
			{      
				default:
					return "";	 
			}
		}

		public override bool NoError
		{
			get { return (Error == Errors.none); }
		}

		public override bool CanUpdate()//novo
		{
			Error = Errors.none;
			return NoError;
		}

		public override bool CanDelete()//apagar
		{
			Error = Errors.none;
			return NoError;
		}

		//seleccionar por chave 
		public static ForcaActualizacao Select(Sige3Database db, long ID)
		{
			// Returns null when Select finds no row, so callers must check for null.
			ForcaActualizacao item = new ForcaActualizacao(db);

			if (!item.Select(ID)) item = null;

			return item;
		}

        public enum Errors
        {
            none = 0,
        }

        public enum UpdateTypes
        {
            Insert = 0,
            Update = 1,
            None = 2,
        }
	}

	public class ForcaActualizacaoList : logForcaActualizacaoList<ForcaActualizacao>
	{
		public ForcaActualizacaoList(Sige3Database db)
			: base(db)
		{
		}

		public ForcaActualizacaoList Clone()
		{
			return (ForcaActualizacaoList)MemberwiseClone();
		}
       
		public static ForcaActualizacaoList SelectAll(Sige3Database db)
		{
			ForcaActualizacaoList list = new ForcaActualizacaoList(db);
			list.SelectAll();
			return list;
		}

        /// <summary>
        /// Static entry point that fills a new list through the private loader, which delegates to
        /// SelectRowNotActualizados.
        /// </summary>
        public static ForcaActualizacaoList SelectNotActualizados(Sige3Database db)
        {
            ForcaActualizacaoList list = new ForcaActualizacaoList(db);
            list.SelectNotActualizados();
            return list;
        }

        private void SelectNotActualizados()
        {
            this.SelectRowNotActualizados();
        }

        protected override ForcaActualizacao CreateItem(Sige3Database database)
        {
            return new ForcaActualizacao(database);
        }

        /// <summary>
        /// Saves rows one at a time, each with its own Update. If one Update throws, the rows
        /// before it stay marked and saved while the rest are left unchanged.
        /// </summary>
        public void SetActualizado()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Actualizado = true;
                this[i].DataActualizacao = Sige3AppBase.Now;
                this[i].Update();
            }
        }
	}
}
