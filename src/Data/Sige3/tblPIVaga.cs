/*
 * Read-only row of two values, refAno and Vagas. InitFromReader takes them from reader columns 0
 * and 1, and FillProperties and FillTypes describe them index by index as long and int. Unlike the
 * entity types here, it has no ID, deleted flag or FillParameters methods, so nothing in it builds
 * save arguments.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPIVaga : DBEBase<Sige3Database>
	{
		#region Propriedades
		#region Campos
		private long _refAno = 0;
		public virtual long refAno
		{
			get
			{
				return this._refAno;
			}
			set
			{
				this._refAno = value;
			}
		}

		private int _Vagas = 0;
		public virtual int Vagas
		{
			get
			{
				return this._Vagas;
			}
			set
			{
				this._Vagas = value;
			}
		}
		#endregion

		#region referenceObjects

		#endregion
		
		
		#endregion
		
		#region tblPIVaga
		public tblPIVaga ( Sige3Database Database ) : base( Database ) {  }
		#region GetData
		#endregion

		#region FillInstance
		protected override bool InitFromReader( IMioDataReader dr ) {			
			this._refAno = dr.GetInt64(0);
			this._Vagas = dr.GetInt32(1);
			return true;
		}

		#endregion

		protected override void FillProperties( List< string > propriedades ) {
			propriedades.Add( "refAno" );
			propriedades.Add( "Vagas" );
		}
		protected override void FillTypes( List< Type > tipos ) {
			tipos.Add( typeof(long) );
			tipos.Add( typeof(int) );
		}
		#endregion
	}
}
