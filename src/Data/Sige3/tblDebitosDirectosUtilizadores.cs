/*
 * Maps one row of the direct-debit table onto typed fields and back. Writes go through
 * FillParametersInsert and FillParametersUpdate, which emit values in a fixed positional order.
 * FillProperties and FillTypes describe that same order by name and type. Reads go through
 * InitFromReader, which takes columns by index. The lists share no state beyond the private
 * fields, so their only link is position: reordering one list without the others shifts every
 * later value onto the wrong column.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using QuabeLor.Data;

using QuabeLor.Strings;

#endregion


namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblDebitosDirectosUtilizadores : DBEntityBase< Sige3Database >
	{
		 
		 
		/// Propriedades 
		
		private Int64 _ID = 0;
		/// <summary>
		/// The key is never sent on insert and is appended last on update, so it can only be set by
		/// a read or by direct assignment.
		/// </summary>
		public override Int64 ID
		{ 
			get
			{ return _ID;} 
			set { _ID = value;} 
		}
		
		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted
		{ 
			get
			{ return _deleted;} 
			set { _deleted = value;} 
		}
		
		/// <summary>
		/// Starts at a fixed early date instead of DateTime.MinValue. Only InitFromReader fills it;
		/// neither parameter list writes it.
		/// </summary>
		private DateTime _UPD = new DateTime( 1800, 1, 1 );
		public virtual DateTime UPD
		{ 
			get
			{ return _UPD;} 
			set { _UPD = value;} 
		}
		
		/// <summary>
		/// Filled from column 9 on read, but writes send Database.GetUSR() instead, so assigning
		/// this property does not change what is stored.
		/// </summary>
		private Int64 _USR = 0;
		public virtual Int64 USR
		{ 
			get
			{ return _USR;} 
			set { _USR = value;} 
		}
		
		/// <summary>
		/// As with USR, writes take Database.GetPC(), not this field.
		/// </summary>
		private Int64 _PC = 0;
		public virtual Int64 PC
		{ 
			get
			{ return _PC;} 
			set { _PC = value;} 
		}
		
		
		/// Propriedades 
		
		private Int64 _refterceiro = 0;
		public virtual Int64 refterceiro
		{ 
			get
			{ return _refterceiro;} 
			set { _refterceiro = value;} 
		}
		
		
		/// Propriedades 
		
		private String _NIB = "";
		public virtual String NIB
		{ 
			get
			{ return _NIB;} 
			set { _NIB = value;} 
		}
		
		
		/// Propriedades 
		
		private String _ADC = "";
		public virtual String ADC
		{ 
			get
			{ return _ADC;} 
			set { _ADC = value;} 
		}
		
		
		/// Propriedades 
		
		private DateTime _ADCData = new DateTime( 1800, 1, 1 );
		public virtual DateTime ADCData
		{ 
			get
			{ return _ADCData;} 
			set { _ADCData = value;} 
		}
		
		
		/// Propriedades 
		
		private String _BIC = "";
		public virtual String BIC
		{ 
			get
			{ return _BIC;} 
			set { _BIC = value;} 
		}
		

		// Constructor...
		public tblDebitosDirectosUtilizadores( Sige3Database Database )
		: base( Database ){}

		/// <summary>
		/// Emits eight values in the order of FillProperties. For example, the fourth entry is
		/// deleted cast to int, matching the name "deleted" and typeof(int) at index 3.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters )
		{
		    Parameters.Add( _ADC );
		    // Only ADCData passes through GetValidDateTime before being added; the other fields go
		    // in as they are.
		    Parameters.Add( GetValidDateTime( _ADCData ) );
		    Parameters.Add( _BIC );
		    Parameters.Add( ( int ) deleted );
		    Parameters.Add( _NIB );
		    Parameters.Add( Database.GetPC() );
		    Parameters.Add( _refterceiro );
		    Parameters.Add( Database.GetUSR() );
		}

		/// <summary>
		/// Repeats the insert order and adds ID as a ninth value, one more than FillProperties
		/// names.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters )
		{
		    Parameters.Add( _ADC );
		    Parameters.Add( GetValidDateTime( _ADCData ) );
		    Parameters.Add( _BIC );
		    Parameters.Add( ( int ) deleted );
		    Parameters.Add( _NIB );
		    Parameters.Add( Database.GetPC() );
		    Parameters.Add( _refterceiro );
		    Parameters.Add( Database.GetUSR() );
		    Parameters.Add( ID );
		}


		/// <summary>
		/// Indexes 0 to 9 must follow the SELECT column order in the comment below. The method
		/// returns true with no check of its own.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr )
		{
		    //	SELECT ADC, ADCData, BIC, deleted, ID, NIB, PC, refterceiro, UPD, USR

		    _ADC = dr.GetString(0);
		    _ADCData = dr.GetDateTime(1);
		    _BIC = dr.GetString(2);
		    _deleted = (Deleteds) dr.GetInt32(3);
		    _ID = dr.GetInt64(4);
		    _NIB = dr.GetString(5);
		    _PC = dr.GetInt64(6);
		    _refterceiro = dr.GetInt64(7);
		    _UPD = dr.GetDateTime(8);
		    _USR = dr.GetInt64(9);
		    return true;
		}

		protected override void FillProperties( List<string> propriedades )
		{
		    propriedades.Add( "ADC" );
		    propriedades.Add( "ADCData" );
		    propriedades.Add( "BIC" );
		    propriedades.Add( "deleted" );
		    propriedades.Add( "NIB" );
		    propriedades.Add( "PC" );
		    propriedades.Add( "refterceiro" );
		    propriedades.Add( "USR" );
		}

		protected override void FillTypes( List<Type> tipos )
		{
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(DateTime) );
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(int) );
		    tipos.Add( typeof(string) );
		    tipos.Add( typeof(long) );
		    tipos.Add( typeof(long) );
		    tipos.Add( typeof(long) );
		}

	}
}
