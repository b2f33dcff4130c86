/*
 * Read-only row type with two strings and an int, plus a list that fills itself from one stored
 * procedure. It derives from DBEBase and DBViewBase and has no insert or update overrides, so it
 * only reads values.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3{ 
	/// <summary>
	/// Summary description for tblHorariosUtilizador.
	/// </summary>
	#region tblHorariosUtilizador
	[Serializable]
	public abstract partial class tblHorariosUtilizador :  DBEBase<Sige3Database>
	{
		#region Constructors
		public tblHorariosUtilizador(Sige3Database Database):base(Database)
		{
		}
		
		#endregion
		
		#region Properties
		private string _horai = "";  
		/// <CSubSection>Propriedades</CSubSection>
		/// <summary>
		/// horai {get;set;}
		/// </summary>
		public virtual string horai {
			get { return _horai;}
			set {_horai = value;}
		}
		private string _hora = "";  
		/// <summary>
		/// hora {get;set;}
		/// </summary>
		public virtual string hora {
			get { return _hora;}
			set {_hora = value;}
		}
		private int _diasemana = 0;  
		/// <summary>
		/// diasemana {get;set;}
		/// </summary>
		public virtual int diasemana {
			get { return _diasemana;}
			set {_diasemana = value;}
		}
		#endregion
		
			#region Functions
		/// <summary>
		/// Reader ordinals follow declaration order: horai at 0, hora at 1, diasemana at 2.
		/// FillProperties lists the same names alphabetically instead, so the two orders are
		/// independent of each other.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _horai = dr.GetString(0);
            _hora = dr.GetString(1);
            _diasemana = dr.GetInt32(2);
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
            { propriedades.Add("diasemana"); }
            { propriedades.Add("hora"); }
            { propriedades.Add("horai"); }
        }
        /// <summary>
        /// Types follow the FillProperties order: int for diasemana, then string for hora and
        /// horai.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            { tipos.Add(typeof(int)); }
            { tipos.Add(typeof(string)); }
            { tipos.Add(typeof(string)); }
        }
				#endregion
	}
	#endregion
	
	#region tblHorariosUtilizadorList
	[Serializable]
	public abstract partial class tblHorariosUtilizadorList<T>:DBViewBase<T,Sige3Database> where T:tblHorariosUtilizador
	{
		#region tblHorariosUtilizadorList
        public tblHorariosUtilizadorList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
					/// <summary>
					/// The procedure receives UserID first and anolectivo second.
					/// </summary>
					public void SelectHorarios (Int64 UserID,Int64 anolectivo){ LoadFromSP("tblHorariosUtilizador_clist_SelectHorarios",new object[] {UserID,anolectivo});}
	}
	#endregion
}
