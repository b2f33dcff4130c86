using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias 
{	
	//Lista de Objectos
	public class LavandariaProgramaList : tblLavandariaProgramaList<LavandariaPrograma>
	{
		public LavandariaProgramaList(Sige3Database db):base(db) { }
		protected override LavandariaPrograma CreateItem(Sige3Database database)
		{
			return new LavandariaPrograma(database);
		}
		
		public List<object> AsGeneric
		{
			get	{ return GetAsGeneric(); }
		}
		private List<object> GetAsGeneric()
		{
			List<object> ret = new List<object>();
			for (int i = 0; i < this.Count; i++) ret.Add(this[i]);
			return ret;
		}

		public LavandariaProgramaList Clone()
		{
			return (LavandariaProgramaList)this.MemberwiseClone();
		}
		
		public bool Contains(LavandariaPrograma item)
		{
			return (this.IndexOf(item) != -1);
		}
		
		/// <summary>
		/// Selecciona os registos da base de dados para esta lista
		/// </summary>
		/// <param name="db"></param>
		/// <returns></returns>
		public static LavandariaProgramaList SelectAll(Sige3Database db)
		{
			LavandariaProgramaList lst = new LavandariaProgramaList(db);
			lst.SelectAll();
			return lst;
		}
		
		
		public int IndexOfID(long ID)
		{
			int index = -1;
			for (int i = 0; i < this.Count && index == -1; i++)
				if (this[i].ID == ID) index = i;
			return index;
		}
		
		public int IndexOf(LavandariaPrograma item) 
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}


        /// <summary>
        /// Seleciona os registos da base de dados para esta lista
        /// </summary>
        /// <param name="id"></param>
        internal void SelectByMaquina(long id)
        {
            // Loads the programmes of one machine.
            SelectRowByMaquina(id);
        }


        /// <summary>
        /// Obtém o programa default (Self Service ou Operador)
        /// </summary>
        /// <param name="isoperador"></param>
        /// <returns></returns>
        public LavandariaPrograma GetProgramaDefault(bool isoperador)
        {
            // The first programme in list order with the matching operator flag is the default;
            // null when none has it.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].IsOperador == isoperador) return this[i];
            }
            return null;
        }
	}
}
